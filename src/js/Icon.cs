/*
 * Slides this object from start toward end as the target moves away from its start position toward
 * point.
 */
using UnityEngine;

public class Icon : MonoBehaviour {
    public Transform target;
    public Transform point;
    public Vector2 start;
    public Vector2 end;
    Vector3 initial;
    void Start()
    {
        initial = target.position;
    }
    void Update ()
    {
        // For example, 5 of 10 units gives 0.5. The distance is unsigned and unclamped, so
        // overshooting goes past end.
        float rate = Vector3.Distance(target.position, initial) / Vector3.Distance(initial,point.position);
        transform.position = start + (end - start) * rate;
	}
}
