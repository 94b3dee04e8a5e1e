/*
 * Draws a blue editor sphere of radius 0.5 at this object and at each of its descendant
 * transforms.
 */
using UnityEngine;

public class KutuSpawnManger1 : MonoBehaviour
{
  

    void OnDrawGizmos()
    {
        Transform[] points = GetComponentsInChildren<Transform>();

        foreach (Transform point in points)
        {


            Gizmos.color = Color.blue;
            Gizmos.DrawSphere(point.position, 0.5f);
        }
    }
}
