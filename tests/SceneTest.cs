using UnityEngine;
using Xunit;

// The scene is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, builds its objects as a scene would and does the engine's
/// part by sending the messages.
/// </summary>
public abstract class SceneTest {
	protected SceneTest() {
		Application.LoadLevel("Test");
	}

	protected static T Script<T>() where T : MonoBehaviour {
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}

	protected static GameObject Body(string tag) {
		GameObject body = new GameObject(tag + " body");
		body.tag = tag;
		body.AddComponent<Collider>();
		return body;
	}

	protected static void Send(Component script, string message, object value = null) {
		script.gameObject.SendMessage(message, value);
	}

	protected static void Enter(Component zone, GameObject body) {
		Send(zone, "OnTriggerEnter", body.GetComponent<Collider>());
	}

	protected static void Collide(Component zone, GameObject body) {
		Send(zone, "OnCollisionEnter", new Collision(body));
	}

	protected static void AssertNear(Vector3 expected, Vector3 actual) {
		Assert.Equal(expected.x, actual.x, 0.0001f);
		Assert.Equal(expected.y, actual.y, 0.0001f);
		Assert.Equal(expected.z, actual.z, 0.0001f);
	}
}
