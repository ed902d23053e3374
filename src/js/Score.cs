/*
 * Shows the score on a label and awards doubling points for quick successive flag drops. The combo
 * resets after spend seconds without a drop.
 */
using UnityEngine;

[RequireComponent(typeof(GUIText))]
public class Score : MonoBehaviour {
    int score;
    int combo=0;
    float last;
    public float spend;
    public int max_combo = 10;

	void Start () {
        guiText.text = "" + score;
        last = Time.time;
	}

    public int dropFlag()
    {
        // Points are 2^combo (1, 2, 4, and so on). Combo caps at max_combo, so with 10 the most a
        // single drop can earn is 1024.
        int num = 1 << combo;
        score += num;
        guiText.text = "" + score;
        combo++;
        if (max_combo < combo)
        {
            combo = max_combo;
        }
        last = Time.time;
        return num;
    }

    void FixedUpdate()
    {
        if (spend < Time.time - last) {
            combo = 0;
            last = Time.time;
        }
    }
}
