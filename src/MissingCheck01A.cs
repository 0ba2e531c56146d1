/*
 * A collision with an object tagged Player loads the "Level 01 Hatch Win" scene.
 */
using UnityEngine;

public class MissingCheck01A : MonoBehaviour {
	public void OnCollisionEnter(Collision hit) 
	{
		if(hit.gameObject.tag == "Player") 
		{
			Application.LoadLevel("Level 01 Hatch Win");
		}
	}
}
