/*
 * Spawns flag copies at random points inside the box set by center and size until the scene holds
 * count Flag components. The box is drawn when selected.
 */
using UnityEngine;

public class Stander : MonoBehaviour {
    public Vector3 size;
    public Vector3 center;
    public Flag flag;
    public int count;

    void Start()
    {
        // Flags already in the scene count toward the total, so they reduce how many get spawned.
        while(FindObjectsOfType(typeof(Flag)).Length<count)
        {
            Vector3 pos = center;
            pos.x += Random.value * size.x - size.x/2f;
            pos.y += Random.value * size.y - size.y/2f;
            pos.z += Random.value * size.z - size.z/2f;
            GameObject.Instantiate(flag, pos, Quaternion.identity);
        }
    }

    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireCube(center,size);
    }
}
