using UnityEngine;

public class CollectibleScript : MonoBehaviour {

	private static GameObject player;

	private GameObject uiContainer;

	/// <summary>
	/// Counter lookup is by name: "Key" matches the child GUIText named "KeyCounter".
	/// </summary>
	public string type = "Key"; //the name prefix of the UI counter this object will increment

	// Use this for initialization
	void Start () {
		//only set the player variable (for the whole class - the static keyword) if it has not been set yet
		if(player == null) {
			player = GameObject.FindGameObjectWithTag("Player");
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Counts once per player touch; the counter text must parse as an integer.
	/// </summary>
	void OnTriggerEnter(Collider collider) {

		Debug.Log(collider);

		if(collider.gameObject.tag=="Player") {

			uiContainer = GameObject.Find("UIContainer");

	    	GUIText[] counterArray = uiContainer.GetComponentsInChildren<GUIText>();

	    	foreach(GUIText counter in counterArray) {
	    		if(counter.name == type + "Counter") {
	    			Debug.Log(int.Parse(counter.text));
	    			if(int.Parse(counter.text) >= 0) {
	    					// Non-negative counts gain a leading zero, so "03" becomes "04".
	    					counter.text = "0" + (int.Parse(counter.text) + 1);
	    				} else {
	    					counter.text = "" + (int.Parse(counter.text) + 1);	
    				}
	    		}
	    	}

			
			Destroy(gameObject); //destroys this object (to stop double counting)

	    	AudioSource.PlayClipAtPoint(audio.clip, transform.position); //plays on after this object is gone
		}
	}
}
