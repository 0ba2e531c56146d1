/*
 * Loads the hatch win scene when the player enters this trigger holding enough keys, read from the
 * KeyCounter text under UIContainer.
 */
using UnityEngine;

public class Oil : MonoBehaviour {
	public int requiredKeys = 4;
	/// <summary>
	/// Static, so the tagged player is looked up once and shared by every instance.
	/// </summary>
	static GameObject player;
	GameObject uiContainer;
	// Use this for initialization
	void Start () {
		if(player == null){
			player = GameObject.FindGameObjectWithTag("Player");
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter( Collider collider ){
		Debug.Log(collider);
		if(collider.gameObject.tag == "Player"){
			uiContainer = GameObject.Find("UIContainer");
			GUIText[] components = uiContainer.GetComponentsInChildren<GUIText>();
			foreach(GUIText component in components){
				if(component.name == "KeyCounter"){
					Debug.Log(int.Parse(component.text));
					// The counter text must parse as an integer; for example, "4" with
					// requiredKeys 4 loads the win scene, while "3" does nothing.
					if(int.Parse(component.text)>= requiredKeys){
						Application.LoadLevel("Level 01 Hatch Win");
					}
				}
			}
		}
	}
}
