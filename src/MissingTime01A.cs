/*
 * Loads Level 01 (A) Silver when a Player-tagged object collides with this.
 */
using UnityEngine;

public class MissingTime01A : MonoBehaviour {
	
	public void OnCollisionEnter(Collision hit){
		if(hit.gameObject.tag == "Player"){
			Application.LoadLevel("Level 01 (A) Silver");
		}
	}
}
