/*
 * Logs each collider that enters this trigger, and one tagged Player loads "Level 01 Hatch Lose".
 */
using UnityEngine;

public class MissingCheck01Hatch : MonoBehaviour {
	public void OnTriggerEnter(Collider collider) {
		Debug.Log(collider);
		if(collider.gameObject.tag == "Player") {
			Application.LoadLevel("Level 01 Hatch Lose");
		}
	}
}
