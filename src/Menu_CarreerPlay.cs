/*
 * A collision with an object tagged Commander loads the "Season01Stage01" scene.
 */
using UnityEngine;

public class Menu_CarreerPlay : MonoBehaviour 
{
	public void OnCollisionEnter(Collision hit)
	{
		if(hit.gameObject.tag == "Commander")
		{
			Application.LoadLevel("Season01Stage01");
		}
	}
}
