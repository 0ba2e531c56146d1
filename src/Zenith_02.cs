/*
 * Loads the Zeni_02 scene when a Commander-tagged object collides with this.
 */
using UnityEngine;

public class Zenith_02 : MonoBehaviour {
		
	public void OnCollisionEnter(Collision hit){
		if(hit.gameObject.tag == "Commander"){
			Application.LoadLevel("Zeni_02");
		}
	}
}
