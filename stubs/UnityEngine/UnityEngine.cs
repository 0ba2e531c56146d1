// Stand-in for the Unity engine: the host that loads the game's scripts and calls their messages.
// It holds only the members that the scripts call, plus AddComponent<T>() and SendMessage for the
// host's part, and does for real what the scripts rely on: a scene of live objects, components,
// a transform hierarchy and its math. Rendering, physics, sound, path finding and scenes are the
// engine's and are not rebuilt here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Num = System.Numerics;

namespace UnityEngine;

public class Object {
	internal bool destroyed;

	public virtual string name { get; set; }

	/// <summary>
	/// False for null and for destroyed objects.
	/// </summary>
	public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

	/// <summary>
	/// The object's components stay reachable for the rest of the message, as the engine destroys at
	/// the end of the frame; Find no longer finds it. Children go with it.
	/// </summary>
	public static void Destroy(Object obj) {
		obj.destroyed = true;
		if (obj is GameObject go) {
			GameObject.scene.Remove(go);
			foreach (Transform child in go.transform.children.ToArray()) {
				Destroy(child.gameObject);
			}
		}
	}

	public override string ToString() => name + " (" + GetType().FullName + ")";
}

public sealed class GameObject : Object {
	internal static readonly List<GameObject> scene = new List<GameObject>();
	readonly List<Component> components = new List<Component>();

	public string tag { get; set; } = "Untagged";
	public Transform transform { get; }

	public GameObject(string name) {
		this.name = name;
		scene.Add(this);
		transform = AddComponent<Transform>();
	}

	public Renderer renderer => GetComponent<Renderer>();
	public Rigidbody rigidbody => GetComponent<Rigidbody>();
	public AudioSource audio => GetComponent<AudioSource>();

	public static GameObject Find(string name) => scene.Find(go => go.name == name);

	public static GameObject FindGameObjectWithTag(string tag) => scene.Find(go => go.tag == tag);

	public Component AddComponent(Type componentType) {
		Component component = (Component)Activator.CreateInstance(componentType);
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	public Component AddComponent(string className) => AddComponent(typeof(GameObject).Assembly.GetType("UnityEngine." + className));

	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

	public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

	public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

	public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

	/// <summary>
	/// This object's components of the type, then those of all its descendants.
	/// </summary>
	public Component[] GetComponentsInChildren(Type type) {
		List<Component> found = components.FindAll(type.IsInstanceOfType);
		foreach (Transform child in transform.children) {
			found.AddRange(child.gameObject.GetComponentsInChildren(type));
		}
		return found.ToArray();
	}

	public T[] GetComponentsInChildren<T>() where T : Component => GetComponentsInChildren(typeof(T)).Cast<T>().ToArray();

	/// <summary>
	/// Calls the method of that name, public or not, on each MonoBehaviour of this object, with the
	/// value where the method takes one.
	/// </summary>
	public void SendMessage(string methodName, object value = null) {
		foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray()) {
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			method?.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;

	public override string name { get => gameObject.name; set => gameObject.name = value; }

	public Renderer renderer => gameObject.renderer;
	public Rigidbody rigidbody => gameObject.rigidbody;
	public AudioSource audio => gameObject.audio;

	public Component GetComponent(Type type) => gameObject.GetComponent(type);

	public Component GetComponent(string type) => gameObject.GetComponent(type);

	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

	public Component[] GetComponentsInChildren(Type type) => gameObject.GetComponentsInChildren(type);

	public T[] GetComponentsInChildren<T>() where T : Component => gameObject.GetComponentsInChildren<T>();
}

public class Behaviour : Component {
	public bool enabled { get; set; } = true;
}

public class MonoBehaviour : Behaviour { }

public class Transform : Component {
	internal readonly List<Transform> children = new List<Transform>();

	public Vector3 localPosition { get; set; }
	public Quaternion localRotation { get; set; } = Quaternion.identity;
	public Vector3 localScale { get; set; } = Vector3.one;

	public Transform parent {
		get;
		set {
			field?.children.Remove(this);
			field = value;
			value?.children.Add(this);
		}
	}

	public Vector3 position {
		get => parent == null ? localPosition : parent.localToWorldMatrix.MultiplyPoint(localPosition);
		set => localPosition = parent == null ? value : parent.worldToLocalMatrix.MultiplyPoint(value);
	}

	public Quaternion rotation {
		get => parent == null ? localRotation : parent.rotation * localRotation;
		set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
	}

	public Vector3 eulerAngles {
		get => rotation.eulerAngles;
		set => rotation = Quaternion.Euler(value.x, value.y, value.z);
	}

	public Vector3 forward => rotation * Vector3.forward;

	public Matrix4x4 localToWorldMatrix {
		get {
			Matrix4x4 local = Matrix4x4.TRS(localPosition, localRotation, localScale);
			return parent == null ? local : parent.localToWorldMatrix * local;
		}
	}

	public Matrix4x4 worldToLocalMatrix => localToWorldMatrix.inverse;
}

public class Renderer : Component {
	public bool enabled { get; set; } = true;
	public Material[] sharedMaterials { get; set; } = new Material[0];

	public Material material {
		get => sharedMaterials.Length > 0 ? sharedMaterials[0] : null;
		set => sharedMaterials = new[] { value };
	}
}

public class MeshRenderer : Renderer { }

public class MeshFilter : Component {
	public Mesh sharedMesh { get; set; }
	public Mesh mesh { get => sharedMesh; set => sharedMesh = value; }
}

/// <summary>
/// Triangle lists only, one a submesh.
/// </summary>
public class Mesh : Object {
	int[][] triangles = { new int[0] };

	public Vector3[] vertices { get; set; } = new Vector3[0];
	public Vector3[] normals { get; set; } = new Vector3[0];
	public Vector2[] uv { get; set; } = new Vector2[0];

	public int subMeshCount {
		get => triangles.Length;
		set => Array.Resize(ref triangles, value);
	}

	public int[] GetTriangles(int submesh) => triangles[submesh] ?? new int[0];

	public void SetTriangles(int[] triangles, int submesh) {
		this.triangles[submesh] = triangles;
	}
}

public class Material : Object { }

public class Collider : Component { }

public class Collision {
	public Collision(GameObject gameObject) {
		this.gameObject = gameObject;
	}

	public GameObject gameObject { get; }
}

public class Rigidbody : Component {
	public Vector3 velocity { get; set; }
}

public class AudioClip : Object { }

/// <summary>
/// Nothing is heard: a source plays until its object is destroyed.
/// </summary>
public class AudioSource : Behaviour {
	bool playing;

	public AudioClip clip { get; set; }
	public bool isPlaying => playing && gameObject;

	public void Play() {
		playing = true;
	}

	/// <summary>
	/// Plays the clip from a new object of its own at that position, so it outlives its caller.
	/// </summary>
	public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
		GameObject sound = new GameObject("One shot audio");
		sound.transform.position = position;
		AudioSource source = sound.AddComponent<AudioSource>();
		source.clip = clip;
		source.Play();
	}
}

public class GUIText : Behaviour {
	public string text { get; set; }
}

/// <summary>
/// Path finding and steering are the engine's: the host moves the agent's transform.
/// </summary>
public class NavMeshAgent : Behaviour {
	public Vector3 destination { get; set; }

	/// <summary>
	/// The straight-line distance from the agent's position to its destination.
	/// </summary>
	public float remainingDistance => (destination - transform.position).magnitude;

	public bool SetDestination(Vector3 target) {
		destination = target;
		return true;
	}
}

[AttributeUsage(AttributeTargets.Class)]
public sealed class AddComponentMenu : Attribute {
	public AddComponentMenu(string menuName) { }
}

public struct Vector2 {
	public float x, y;

	public Vector2(float x, float y) {
		this.x = x;
		this.y = y;
	}
}

public struct Vector3 {
	public float x, y, z;

	public Vector3(float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	internal Vector3(Num.Vector3 v) : this(v.X, v.Y, v.Z) { }

	internal Num.Vector3 N => new Num.Vector3(x, y, z);

	public static Vector3 zero => new Vector3(0, 0, 0);
	public static Vector3 one => new Vector3(1, 1, 1);
	public static Vector3 up => new Vector3(0, 1, 0);
	public static Vector3 forward => new Vector3(0, 0, 1);

	public float magnitude => N.Length();
	public Vector3 normalized => magnitude > 1e-5f ? new Vector3(Num.Vector3.Normalize(N)) : zero;

	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.N + b.N);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.N - b.N);
	public static Vector3 operator -(Vector3 a) => new Vector3(-a.N);
	public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.N * d);

	public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
}

/// <summary>
/// Unity's meaning: left-handed, y up, z forward; a * b applies b first.
/// </summary>
public struct Quaternion {
	public float x, y, z, w;

	internal Quaternion(Num.Quaternion q) {
		x = q.X;
		y = q.Y;
		z = q.Z;
		w = q.W;
	}

	internal Num.Quaternion N => new Num.Quaternion(x, y, z, w);

	public static Quaternion identity => new Quaternion(Num.Quaternion.Identity);

	public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.N * b.N);
	public static Vector3 operator *(Quaternion q, Vector3 v) => new Vector3(Num.Vector3.Transform(v.N, q.N));

	internal static Quaternion Inverse(Quaternion q) => new Quaternion(Num.Quaternion.Inverse(q.N));

	public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(Num.Quaternion.Slerp(a.N, b.N, Math.Clamp(t, 0f, 1f)));

	/// <summary>
	/// Degrees, turned around z, then x, then y.
	/// </summary>
	public static Quaternion Euler(float x, float y, float z) => new Quaternion(Num.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180f, x * MathF.PI / 180f, z * MathF.PI / 180f));

	public static Quaternion LookRotation(Vector3 forward) => LookRotation(forward, Vector3.up);

	/// <summary>
	/// z along forward, y as near to upwards as that allows; a zero forward gives identity.
	/// </summary>
	public static Quaternion LookRotation(Vector3 forward, Vector3 upwards) {
		if (forward.magnitude <= 1e-5f) {
			return identity;
		}
		Num.Vector3 z = Num.Vector3.Normalize(forward.N);
		Num.Vector3 x = Num.Vector3.Normalize(Num.Vector3.Cross(upwards.N, z));
		Num.Vector3 y = Num.Vector3.Cross(z, x);
		return new Quaternion(Num.Quaternion.CreateFromRotationMatrix(new Num.Matrix4x4(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1)));
	}

	/// <summary>
	/// Degrees from 0 to 360, in the order Euler takes them.
	/// </summary>
	public Vector3 eulerAngles {
		get {
			Vector3 right = this * new Vector3(1, 0, 0), up = this * Vector3.up, forward = this * Vector3.forward;
			return new Vector3(Degrees(MathF.Asin(Math.Clamp(-forward.y, -1f, 1f))), Degrees(MathF.Atan2(forward.x, forward.z)), Degrees(MathF.Atan2(right.y, up.y)));
		}
	}

	static float Degrees(float radians) {
		float degrees = radians * 180f / MathF.PI;
		return degrees < 0 ? degrees + 360f : degrees;
	}
}

/// <summary>
/// Unity's meaning: A * B applies B first.
/// </summary>
public struct Matrix4x4 {
	// System.Numerics works on row vectors, so its matrices are the transposes of Unity's.
	Num.Matrix4x4 m;

	Matrix4x4(Num.Matrix4x4 m) {
		this.m = m;
	}

	internal static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale) =>
		new Matrix4x4(Num.Matrix4x4.CreateScale(scale.N) * Num.Matrix4x4.CreateFromQuaternion(rotation.N) * Num.Matrix4x4.CreateTranslation(position.N));

	internal Matrix4x4 inverse {
		get {
			Num.Matrix4x4.Invert(m, out Num.Matrix4x4 inverted);
			return new Matrix4x4(inverted);
		}
	}

	public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b) => new Matrix4x4(b.m * a.m);

	public Vector3 MultiplyPoint(Vector3 point) => new Vector3(Num.Vector3.Transform(point.N, m));

	public Vector3 MultiplyVector(Vector3 vector) => new Vector3(Num.Vector3.TransformNormal(vector.N, m));
}

/// <summary>
/// The scenes are not written: loading a level ends the current scene and prints the level's name.
/// </summary>
public static class Application {
	public static string loadedLevelName { get; private set; } = "";

	/// <summary>
	/// Set once quitting has been asked; the process goes on.
	/// </summary>
	public static bool quitRequested { get; private set; }

	public static void LoadLevel(string name) {
		foreach (GameObject go in GameObject.scene.ToArray()) {
			Object.Destroy(go);
		}
		loadedLevelName = name;
		Console.WriteLine("Loaded level: " + name);
	}

	public static void Quit() {
		quitRequested = true;
		Console.WriteLine("Quit");
	}
}

public static class Debug {
	public static void Log(object message) {
		Console.WriteLine(message);
	}
}

public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

public static class QualitySettings {
	public static QualityLevel currentLevel { get; set; }
}

public static class Time {
	/// <summary>
	/// The host sets it each frame.
	/// </summary>
	public static float deltaTime { get; set; }
}

public static class Gizmos {
	public static (Vector3 center, string name) lastIcon { get; private set; }

	public static void DrawIcon(Vector3 center, string name) {
		lastIcon = (center, name);
		Console.WriteLine("Icon " + name + " at " + center);
	}
}
