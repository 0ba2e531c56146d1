/*
 * Loads Stage 01 No Time when a Player-tagged object collides with this.
 */
using UnityEngine;

public class MissingTime : MonoBehaviour {
	
	public void OnCollisionEnter(Collision hit){
		if(hit.gameObject.tag == "Player"){
			Application.LoadLevel("Stage 01 No Time");
		}
	}
}
