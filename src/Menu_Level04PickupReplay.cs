/*
 * A collision with an object tagged Commander reloads the "Level 04 - Pickup" scene.
 */
using UnityEngine;

public class Menu_Level04PickupReplay : MonoBehaviour 
{
	public void OnCollisionEnter(Collision hit) 
	{
		if(hit.gameObject.tag == "Commander") 
		{
			Application.LoadLevel("Level 04 - Pickup");
		}
	}
}
