using UnityEngine;

public class DisableObjects : MonoBehaviour {

	Renderer[] renders;

	public GameObject theObject;

	void Start () {

		// Renderers are collected once here. Any added later are not affected.
		var rendererObject = theObject.transform.GetComponentsInChildren(typeof(Renderer));

		renders = new Renderer[rendererObject.Length];

		for (int i=0; i<rendererObject.Length; i++) {

			renders[i] = rendererObject[i] as Renderer;
		}

		if (renders == null) {
			renders = new Renderer[0];
		}                         
	}

	/// <summary>
	/// Any collider counts, with no tag check. It hides every collected renderer.
	/// </summary>
	void OnTriggerEnter () {
		foreach (var r in renders) {
			r.enabled = false;
		}
	}

	/// <summary>
	/// Any exit shows them all again.
	/// </summary>
	void OnTriggerExit () {	
		foreach (var r in renders) {
			r.enabled = true;
		}
	}  
}
