/*
 * When something enters its trigger, the flag plays its sound and hit animation, scores a drop,
 * and spawns a popup at its viewport position showing the points awarded.
 */
using UnityEngine;

[RequireComponent(typeof(Animation))]
[RequireComponent(typeof(Collider))]
public class Flag : MonoBehaviour
{
    public AnimationClip hitAnim;
    public GUIText popup;
    void OnTriggerEnter(Collider collider)
    {
        audio.Play();
        animation.CrossFade(hitAnim.name);
        Score score = FindObjectOfType(typeof(Score)) as Score;
        GUIText gui = (GUIText)GameObject.Instantiate(popup, Camera.main.WorldToViewportPoint(transform.position),Quaternion.identity);
        gui.text = "" + score.dropFlag();
    }

    public void droped()
    {
        // Only this component is destroyed, not its game object.
        Destroy(this);
    }
}
