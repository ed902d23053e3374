/*
 * Follows the target at a fixed offset, but only along axes whose synchro flag is set. Every other
 * axis keeps this object's current coordinate.
 */
using UnityEngine;

public class Observer : MonoBehaviour {

    public Transform target;
    public Vector3 position;
    public bool synchro_x=false;
    public bool synchro_y=false;
    public bool synchro_z=false;


    /// <summary>
    /// LateUpdate reads the target after that frame's movement.
    /// </summary>
    void LateUpdate () {
        Vector3 pos = target.position + position;
        if (!synchro_x)
        {
            pos.x = transform.position.x;
        }
        if (!synchro_y)
        {
            pos.y = transform.position.y;
        }
        if (!synchro_z)
        {
            pos.z = transform.position.z;
        }
        transform.position = pos;
	}
}
