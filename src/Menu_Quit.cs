/*
 * A collision with an object tagged Commander calls Application.Quit, which has no effect inside
 * the Unity editor.
 */
using UnityEngine;

public class Menu_Quit : MonoBehaviour 
{
	public void OnCollisionEnter(Collision hit) 
	{
		if(hit.gameObject.tag == "Commander") 
		{
			Application.Quit();
		}
	}
}
