/*
 * Draws the waypoint.png icon at this object's position as a scene gizmo.
 */
using UnityEngine;

public class ShowWaypoint : MonoBehaviour {

    public void OnDrawGizmos()
    {
        Gizmos.DrawIcon(transform.position, "waypoint.png"); 
    }
}
