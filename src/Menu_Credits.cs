/*
 * A collision with an object tagged Commander loads the "Credits" scene.
 */
using UnityEngine;

public class Menu_Credits : MonoBehaviour 
{
	public void OnCollisionEnter(Collision hit) 
	{
		if(hit.gameObject.tag == "Commander") 
		{
			Application.LoadLevel("Credits");
		}
	}
}
