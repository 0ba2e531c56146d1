/*
 * Loads the Level 06 Pickup Lose scene when a Player-tagged collider enters.
 */
using UnityEngine;

public class MissingCheck06Pickup : MonoBehaviour {

	public void OnTriggerEnter(Collider collider) {
		Debug.Log(collider);
		if (collider.gameObject.tag == "Player") {
			Application.LoadLevel ("Level 06 Pickup Lose");
		}
	}
}
