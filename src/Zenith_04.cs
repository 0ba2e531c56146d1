/*
 * Loads the Zeni_01 scene when a Commander-tagged object collides with this.
 */
using UnityEngine;

public class Zenith_04 : MonoBehaviour {
		
	public void OnCollisionEnter(Collision hit){
		if(hit.gameObject.tag == "Commander"){
			Application.LoadLevel("Zeni_01");
		}
	}
}
