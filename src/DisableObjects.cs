/*
 * Hides every renderer under theObject while any collider is inside this trigger, and shows them
 * again when it leaves.
 */
using UnityEngine;

public class DisableObjects : MonoBehaviour {

	Renderer[] renderers;

	public GameObject theObject;

	void Start () {

		var rendererComponents = theObject.transform.GetComponentsInChildren(typeof(Renderer));

		renderers = new Renderer[rendererComponents.Length];

		for (int i=0; i<rendererComponents.Length; i++) {

			// The non-generic lookup returns Component entries, so each one is cast to Renderer.
			renderers[i] = rendererComponents[i] as Renderer;
		}

		if (renderers == null) {
			renderers = new Renderer[0];
		}                         
	}

	void OnTriggerEnter () {
		foreach (var r in renderers) {
			r.enabled = false;
		}
	}

	void OnTriggerExit () {	
		foreach (var r in renderers) {
			r.enabled = true;
		}
	}  
}
