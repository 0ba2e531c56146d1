/*
 * A collision with an object tagged Commander loads the "Level 05 - Pickup" scene.
 */
using UnityEngine;

public class Level05PickupPlay : MonoBehaviour 
{
	public void OnCollisionEnter(Collision hit) 
	{
		if(hit.gameObject.tag == "Commander") 
		{
			Application.LoadLevel("Level 05 - Pickup");
		}
	}
}
