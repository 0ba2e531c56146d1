/*
 * A collision with an object tagged Commander loads the "Season02Stage01" scene.
 */
using UnityEngine;

public class Menu_Esc02 : MonoBehaviour 
{
	public void OnCollisionEnter(Collision hit)
	{
		if(hit.gameObject.tag == "Commander")
		{
			Application.LoadLevel("Season02Stage01");
		}
	}
}
