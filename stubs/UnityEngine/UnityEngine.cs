// A plain stand-in for the Unity engine, which can't be had here: only the members that the
// scripts call, and the player's own part that runs them (AddComponent, the frame step in Player,
// and input, screen and platform set by the host). It renders nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public string name;
	internal bool destroyed;

	public static void Destroy (Object obj) {
		if (obj is not null) obj.destroyed = true;
	}

	// As in Unity, a destroyed object equals null.
	public static bool operator == (Object a, Object b) {
		return ReferenceEquals(a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
	}

	public static bool operator != (Object a, Object b) {
		return !(a == b);
	}
}

public class GameObject : Object {
	internal static List<GameObject> scene = new List<GameObject>();
	internal List<Component> components = new List<Component>();
	public Transform transform;
	public string tag = "Untagged";
	public bool activeSelf { get; private set; } = true;

	public GameObject (string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		scene.Add(this);
	}

	public void SetActive (bool value) {
		activeSelf = value;
	}

	public T AddComponent<T> () where T : Component, new() {
		T component = new T { gameObject = this };
		components.Add(component);
		Player.Send(component, "Awake");
		return component;
	}

	public T GetComponent<T> () where T : Component {
		return components.OfType<T>().FirstOrDefault();
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform { get { return gameObject.transform; } }
	public string tag { get { return gameObject.tag; } }
	public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
}

public class Behaviour : Component {}

public class MonoBehaviour : Behaviour {
	internal bool started;
}

/// <summary>
/// The host's side of the player, which Unity keeps to itself: a fresh scene and the frame step.
/// </summary>
public static class Player {
	public static void NewScene () {
		EndScene();
		Input.touches = new Touch[0];
		Input.keysHeld.Clear();
		Screen.width = 1920;
		Screen.height = 1080;
		Application.platform = RuntimePlatform.LinuxPlayer;
	}

	internal static void EndScene () {
		foreach (GameObject g in GameObject.scene) {
			g.destroyed = true;
			g.components.ForEach(c => c.destroyed = true);
		}
		GameObject.scene.Clear();
	}

	/// <summary>
	/// Sends Start once, then Update, to every MonoBehaviour on an active GameObject.
	/// </summary>
	public static void Frame () {
		List<MonoBehaviour> behaviours = GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
		foreach (MonoBehaviour b in behaviours.Where(b => !b.started && Running(b))) {
			b.started = true;
			Send(b, "Start");
		}
		foreach (MonoBehaviour b in behaviours.Where(Running)) {
			Send(b, "Update");
		}
	}

	static bool Running (MonoBehaviour b) {
		return b.gameObject.activeSelf && !b.gameObject.destroyed;
	}

	internal static void Send (Component c, string message) {
		MethodInfo method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		method?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
	}
}

public class Transform : Component {
	public Vector3 position;
	public Vector3 localScale = new Vector3(1, 1, 1);
}

public class Renderer : Component {
	public Material material = new Material();
}

public class Material : Object {
	public Texture mainTexture;
}

public class Texture : Object {}

public class Texture2D : Texture {}

public class Collider : Component {}

public class GUITexture : Behaviour {
	/// <summary>
	/// True inside the viewport rectangle centred on transform.position, transform.localScale wide
	/// and high.
	/// </summary>
	public bool HitTest (Vector3 screenPosition) {
		Vector3 centre = transform.position, size = transform.localScale;
		return Math.Abs(screenPosition.x / Screen.width - centre.x) <= size.x / 2
			&& Math.Abs(screenPosition.y / Screen.height - centre.y) <= size.y / 2;
	}
}

/// <summary>
/// A pinhole camera at its transform's position looking along +z, with a fixed field of view.
/// </summary>
public class Camera : Behaviour {
	const float verticalFieldOfView = 60;

	public static Camera main {
		get { return GameObject.scene.FirstOrDefault(g => g.tag == "MainCamera")?.GetComponent<Camera>(); }
	}

	public Ray ScreenPointToRay (Vector3 position) {
		return new Ray(transform.position, ScreenToWorldPoint(new Vector3(position.x, position.y, 1)) - transform.position);
	}

	/// <summary>
	/// The point at depth position.z under the screen point.
	/// </summary>
	public Vector3 ScreenToWorldPoint (Vector3 position) {
		float pixelsAtDepthOne = Screen.height / 2f / MathF.Tan(verticalFieldOfView * MathF.PI / 360);
		return transform.position + new Vector3((position.x - Screen.width / 2f) / pixelsAtDepthOne * position.z,
			(position.y - Screen.height / 2f) / pixelsAtDepthOne * position.z, position.z);
	}
}

public struct Ray {
	public Vector3 origin;
	public Vector3 direction;

	public Ray (Vector3 origin, Vector3 direction) {
		this.origin = origin;
		this.direction = direction;
	}
}

public struct RaycastHit {
	public Collider collider;
	public Transform transform { get { return collider.transform; } }
}

public static class Physics {
	/// <summary>
	/// The nearest Collider of an active GameObject that the ray meets, each a box centred on its
	/// transform.position, localScale in size.
	/// </summary>
	public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
		hitInfo = new RaycastHit();
		float nearest = float.PositiveInfinity;
		foreach (GameObject g in GameObject.scene.Where(g => g.activeSelf)) {
			Collider collider = g.GetComponent<Collider>();
			float enter = collider is null ? float.PositiveInfinity : Enter(ray, g.transform);
			if (enter < nearest) {
				nearest = enter;
				hitInfo.collider = collider;
			}
		}
		return hitInfo.collider is not null;
	}

	// Where the ray enters the box (slab test), or infinity where it misses.
	static float Enter (Ray ray, Transform box) {
		float near = 0, far = float.PositiveInfinity;
		for (int i = 0; i < 3; i++) {
			float t1 = (box.position[i] - box.localScale[i] / 2 - ray.origin[i]) / ray.direction[i];
			float t2 = (box.position[i] + box.localScale[i] / 2 - ray.origin[i]) / ray.direction[i];
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
		}
		return near <= far ? near : float.PositiveInfinity;
	}
}

public enum TouchPhase { Began, Moved, Ended, Canceled }

public struct Touch {
	public Vector2 position;
	public TouchPhase phase;

	public Touch (Vector2 position, TouchPhase phase) {
		this.position = position;
		this.phase = phase;
	}
}

public enum KeyCode { Escape }

/// <summary>
/// Touches and keys held are set by the host.
/// </summary>
public static class Input {
	public static Touch[] touches = new Touch[0];
	public static HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();

	public static int touchCount { get { return touches.Length; } }

	// Follows the first touch, as Unity fills it on a phone.
	public static Vector3 mousePosition { get { return touchCount > 0 ? touches[0].position : new Vector3(); } }

	public static Touch GetTouch (int index) {
		return touches[index];
	}

	public static bool GetKey (KeyCode key) {
		return keysHeld.Contains(key);
	}
}

public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

/// <summary>
/// Writes to the console what the player would hand the platform.
/// </summary>
public static class Application {
	public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

	public static void Quit () {
		Console.WriteLine("Quit");
	}

	public static void OpenURL (string url) {
		Console.WriteLine(url);
	}

	// No scene files are written: loading a level ends the objects of the scene before it.
	public static void LoadLevel (string name) {
		Player.EndScene();
		Console.WriteLine(name);
	}
}

public static class Screen {
	public static int width = 1920;
	public static int height = 1080;
}

public struct Vector2 {
	public float x, y;

	public Vector2 (float x, float y) {
		this.x = x;
		this.y = y;
	}
}

public struct Vector3 {
	public float x, y, z;

	public Vector3 (float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public float this[int index] { get { return index == 0 ? x : index == 1 ? y : z; } }

	public static Vector3 operator + (Vector3 a, Vector3 b) {
		return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public static Vector3 operator - (Vector3 a, Vector3 b) {
		return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public static implicit operator Vector3 (Vector2 v) {
		return new Vector3(v.x, v.y, 0);
	}

	public override string ToString () {
		return $"({x:F2}, {y:F2}, {z:F2})";
	}
}

}
