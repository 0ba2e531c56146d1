/*
 * Loads the Zeni_03 scene when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class Zenith_06 : MonoBehaviour {

	public void OnTriggerEnter(Collider collider) {
		Debug.Log(collider);
		if (collider.gameObject.tag == "Player") {
			Application.LoadLevel ("Zeni_03");
		}
	}
}
