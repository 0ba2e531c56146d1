/*
 * Loads Car Select 02 when a Commander-tagged object collides with this.
 */
using UnityEngine;

public class Season2Play : MonoBehaviour {
	
	public void OnCollisionEnter(Collision hit){
		if(hit.gameObject.tag == "Commander"){
			Application.LoadLevel("Car Select 02");
		}
	}
}
