/*
 * Keeps the rigidbody kinematic until Counter releases it. After that, the arrow keys push it
 * sideways with a force scaled by mass, so acceleration equals power.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class Stone : MonoBehaviour {
    public float power = 10f;
	void Awake () {
        rigidbody.isKinematic = true;
	}

    void FixedUpdate()
    {
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            rigidbody.AddForce(Vector3.right * power * rigidbody.mass);
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            rigidbody.AddForce(Vector3.left * power * rigidbody.mass);
        }
    }
}
