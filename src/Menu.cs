/*
 * A collision with an object tagged Menu, not Commander, loads the "Menu" scene.
 */
using UnityEngine;

public class Menu : MonoBehaviour 
{
	public void OnCollisionEnter(Collision hit) 
	{
		if(hit.gameObject.tag == "Menu") 
		{
			Application.LoadLevel("Menu");
		}
	}
}
