/*
 * Loads the Parte_01 scene when a Menu-tagged object collides with this.
 */
using UnityEngine;

public class Play : MonoBehaviour {
	
	public void OnCollisionEnter(Collision hit){
		if(hit.gameObject.tag == "Menu"){
			Application.LoadLevel("Parte_01");
		}
	}
}
