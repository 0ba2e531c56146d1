/*
 * A collision with an object tagged Commander reloads the "Level 02 - Hatch" scene.
 */
using UnityEngine;

public class Menu_Level02HatchReplay : MonoBehaviour 
{
	public void OnCollisionEnter(Collision hit) 
	{
		if(hit.gameObject.tag == "Commander") 
		{
			Application.LoadLevel("Level 02 - Hatch");
		}
	}
}
