/*
 * A collision with an object tagged Commander loads the "Main Menu" scene.
 */
using UnityEngine;

public class Menu_Back01 : MonoBehaviour 
{
	public void OnCollisionEnter(Collision hit) 
	{
		if(hit.gameObject.tag == "Commander") 
		{
			Application.LoadLevel("Main Menu");
		}
	}
}
