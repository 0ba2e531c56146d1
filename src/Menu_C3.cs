/*
 * Loads the MenuC3 scene when a Commander-tagged object collides with this.
 */
using UnityEngine;

public class Menu_C3 : MonoBehaviour {
		
	public void OnCollisionEnter(Collision hit){
		if(hit.gameObject.tag == "Commander"){
			Application.LoadLevel("MenuC3");
		}
	}
}
