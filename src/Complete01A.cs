/*
 * A collision with an object tagged Player loads the "Level 01 (A) Gold" scene.
 */
using UnityEngine;

public class Complete01A : MonoBehaviour {
	public void OnCollisionEnter(Collision hit) 
	{
		if(hit.gameObject.tag == "Player") 
		{
			Application.LoadLevel("Level 01 (A) Gold");
		}
	}
}
