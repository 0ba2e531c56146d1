using UnityEngine;

public class BlobShadowController : MonoBehaviour {
	#region Methods
	/// <summary>
	/// The shadow stays a fixed height above its parent, so parent tilt has no effect on its
	/// position.
	/// </summary>
	void Update () {
		//fix position of decal to be under car
		transform.position = transform.parent.position+Vector3.up*8.246965f;
		//fix rotation of decal to be under car
		transform.rotation = Quaternion.LookRotation(-Vector3.up, transform.parent.forward);
	} 
	#endregion 
}
