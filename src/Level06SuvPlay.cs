/*
 * A collision with an object tagged Commander loads the "Level 06 - Suv" scene.
 */
using UnityEngine;

public class Level06SuvPlay : MonoBehaviour 
{
	public void OnCollisionEnter(Collision hit) 
	{
		if(hit.gameObject.tag == "Commander") 
		{
			Application.LoadLevel("Level 06 - Suv");
		}
	}
}
