/*
 * A collision with an object tagged Commander reloads the "Level 03 - Baja" scene.
 */
using UnityEngine;

public class Menu_Level03BajaReplay : MonoBehaviour 
{
	public void OnCollisionEnter(Collision hit) 
	{
		if(hit.gameObject.tag == "Commander") 
		{
			Application.LoadLevel("Level 03 - Baja");
		}
	}
}
