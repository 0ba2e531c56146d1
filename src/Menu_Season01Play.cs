/*
 * A collision with an object tagged Commander loads the "Car Select 01" scene.
 */
using UnityEngine;

public class Menu_Season01Play : MonoBehaviour 
{
	public void OnCollisionEnter(Collision hit) 
	{
		if(hit.gameObject.tag == "Commander") 
		{
			Application.LoadLevel("Car Select 01");
		}
	}
}
