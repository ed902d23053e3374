/*
 * Runs a countdown on a text label and then releases the stone. Count shows the current number
 * with a tick sound, or GO! with a start sound once cnt reaches zero. Replay lowers cnt, and when
 * it drops below zero it tilts gravity, frees the stone and blanks the label three seconds later.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(GUIText))]
public class Counter : MonoBehaviour
{
    public AnimationClip starter;
    public AudioClip count;
    public AudioClip start;
    public Vector3 initial;
    public int cnt = 3;
    void Start()
    {
        // Gravity is saved here so OnDestroy can undo the tilt that Replay applies.
        initial = Physics.gravity;
    }
    public void Count()
    {
        if (cnt>0)
        {
            audio.PlayOneShot(count);
            guiText.text = "" + cnt;
        }
        else
        {
            audio.PlayOneShot(start);
            guiText.text = "GO!";
        }
    }

    void OnDestroy()
    {
        Physics.gravity = initial;
    }

    public void Replay()
    {
        cnt--;
        if (cnt<0)
        {
            // Tilts the gravity vector 45 degrees about the left axis. With cnt starting at 3, the
            // fourth Replay call makes cnt -1 and reaches this point.
            Physics.gravity = Quaternion.AngleAxis(45f,Vector3.left) * Physics.gravity;
            // The first Stone found is made non-kinematic and enabled, which starts its arrow-key
            // control.
            Stone stone = FindObjectOfType(typeof(Stone)) as Stone;
            stone.rigidbody.isKinematic = false;
            stone.rigidbody.AddTorque(Vector3.forward);
            stone.enabled = true;
            animation.Stop();
            StartCoroutine(Shutdown());
        }
    }

    public IEnumerator Shutdown()
    {
        yield return new WaitForSeconds(3f);
        guiText.text = "";
    }

}
