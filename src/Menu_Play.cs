/*
 * A collision with an object tagged Commander loads the "Mode Select" scene.
 */
using UnityEngine;

public class Menu_Play : MonoBehaviour 
{
	public void OnCollisionEnter(Collision hit) 
	{
		if(hit.gameObject.tag == "Commander") 
		{
			Application.LoadLevel("Mode Select");
		}
	}
}
