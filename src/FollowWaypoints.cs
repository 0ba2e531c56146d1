/*
 * Turns smoothly toward the waypoint wp and drives the rigidbody at a fixed speed until it is
 * within one unit.
 */
using UnityEngine;

public class FollowWaypoints : MonoBehaviour {

    public Transform wp;
    public float speed = 5f;
    public float rotSpeed = 2f; 

	public void Update()
    {
        Vector3 toWaypoint = wp.position - transform.position;
      transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(toWaypoint),  rotSpeed*Time.deltaTime);
       // Zeroes pitch and roll so the object only yaws, even when the waypoint is higher or lower.
       transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0); 

        if (toWaypoint.magnitude > 1f) {
            rigidbody.velocity = toWaypoint.normalized * speed;
        }
        else
        {
            rigidbody.velocity= Vector3.zero;
        }

    }
}
