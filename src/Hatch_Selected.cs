/*
 * Logs each collider that enters this trigger, and one tagged Commander loads the "Level 01 -
 * Hatch" scene.
 */
using UnityEngine;

public class Hatch_Selected : MonoBehaviour {
	
	public void OnTriggerEnter(Collider collider) {
		Debug.Log(collider);
		if(collider.gameObject.tag == "Commander") {
			Application.LoadLevel("Level 01 - Hatch");
		}
	}
}
