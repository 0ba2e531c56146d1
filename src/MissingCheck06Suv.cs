/*
 * Loads the Level 06 Suv Lose scene when a Player-tagged collider enters.
 */
using UnityEngine;

public class MissingCheck06Suv : MonoBehaviour {

	public void OnTriggerEnter(Collider collider) {
		Debug.Log(collider);
		if (collider.gameObject.tag == "Player") {
			Application.LoadLevel ("Level 06 Suv Lose");
		}
	}
}
