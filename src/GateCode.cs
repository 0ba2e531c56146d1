using UnityEngine;

/// <summary>
/// Gate opens to the next scene only when the key counter reaches requiredKeys.
/// </summary>
public class GateCode : MonoBehaviour 
{
	
	private static GameObject player;
	private GameObject uiContainer;
	public int requiredKeys = 4;

	// Use this for initialization
	void Start () {
		//only set the player variable (for the whole class - the static keyword) if it has not been set yet
		if(player == null) {
			player = GameObject.FindGameObjectWithTag("Player");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void OnTriggerEnter(Collider collider) 
	{
		Debug.Log(collider);
		
		if(collider.gameObject.tag=="Player") 
		{
			uiContainer = GameObject.Find("UIContainer");
		    GUIText[] counterArray = uiContainer.GetComponentsInChildren<GUIText>();
		    foreach(GUIText counter in counterArray)
		    {
		    	// Only the counter named "KeyCounter" is checked; its text must parse as an
		    	// integer.
		    	if(counter.name == "KeyCounter")
		    	{
		    		Debug.Log(int.Parse(counter.text));	    		
		    		// With the default of 4, "04" loads the scene and "03" does nothing.
		    		if(int.Parse(counter.text) >= requiredKeys)
		    		{
						Application.LoadLevel("Parte_02");
		    		}
	    		}
		    }
		}
	}
}
