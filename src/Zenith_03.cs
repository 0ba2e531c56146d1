/*
 * Loads the experience scene when a Commander-tagged object collides with this.
 */
using UnityEngine;

public class Zenith_03 : MonoBehaviour {
		
	public void OnCollisionEnter(Collision hit){
		if(hit.gameObject.tag == "Commander"){
			Application.LoadLevel("experience");
		}
	}
}
