/*
 * Loads Level 04 - Pickup when a Commander-tagged collider enters this trigger.
 */
using UnityEngine;

public class Pickup_Selected : MonoBehaviour {
	
	public void OnTriggerEnter(Collider collider) 
		{
		Debug.Log(collider);
				if (collider.gameObject.tag == "Commander"){

			Application.LoadLevel("Level 04 - Pickup");
		}
	}
}
