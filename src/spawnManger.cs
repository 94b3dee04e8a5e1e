/*
 * Draws a red editor sphere of radius 0.5 at this object and at each of its descendant transforms.
 */
using UnityEngine;

public class spawnManger : MonoBehaviour
{
   

    void OnDrawGizmos()
    {
        Transform[] points = GetComponentsInChildren<Transform>();

        foreach (Transform point in points)
        {


            Gizmos.color = Color.red;
            Gizmos.DrawSphere(point.position, 0.5f);
        }
    }
}
