/*
 * A collision with an object tagged Commander reloads the "Level 01 - Baja" scene.
 */
using UnityEngine;

public class Menu_Level01BajaReplay : MonoBehaviour 
{
	public void OnCollisionEnter(Collision hit) 
	{
		if(hit.gameObject.tag == "Commander") 
		{
			Application.LoadLevel("Level 01 - Baja");
		}
	}
}
