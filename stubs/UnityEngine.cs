// A plain stand-in for the Unity engine: only what src/ and example/ call
global using Mathf = System.MathF;
using System.Reflection;

namespace UnityEngine;

public struct Vector2 { public float x, y; }
public record struct Vector3 (float x, float y, float z);
public record struct Ray (Vector3 origin);
public record struct RaycastHit (Transform transform);
public enum Color { red, green, blue }
/// <summary>
/// A fixed height, where Unity gives the window's.
/// </summary>
public static class Screen { public static int height = 600; }
public record struct Rect (float x, float y, float width, float height) {
	public bool Contains (Vector3 p) => x <= p.x && p.x < x + width && y <= p.y && p.y < y + height;
}
// The left button and left ctrl, as the host sets them
public static class Input {
	public static Vector3 mousePosition;
	public static bool held, heldBefore, ctrl;
	/// <summary>
	/// The button number is ignored here, unlike Unity.
	/// </summary>
	public static bool GetMouseButtonDown (int button) => held && !heldBefore;
	public static bool GetMouseButton (int button) => held;
	public static bool GetMouseButtonUp (int button) => !held && heldBefore;
	/// <summary>
	/// The key name is ignored too, unlike Unity.
	/// </summary>
	public static bool GetKey (string name) => ctrl;
}
public class GameObject {
	public string tag;
	public List<Component> components = new();
	public Transform transform;
	public GameObject () { transform = AddComponent<Transform>(); }
	public T AddComponent<T> () where T : Component, new() { components.Add(new T { gameObject = this }); return (T)components[^1]; }
	// Calls the method on each component, as the engine does
	public void SendMessage (string name) {
		// Only non-public methods are found, unlike Unity, which also calls public ones.
		foreach (var component in components)
			component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
	}
}
public class Component {
	public GameObject gameObject;
	public string tag => gameObject.tag;
	public Camera camera => GetComponent<Camera>();
	public Renderer renderer => GetComponent<Renderer>();
	public T GetComponent<T> () => gameObject.components.OfType<T>().FirstOrDefault();
}
public class MonoBehaviour : Component {}
public class Transform : Component { public Vector3 position; }
public class Renderer : Component { public Material material = new(); }
public class Material { public Color color; }
// At the origin, looking along +z, a world unit to a pixel
public class Camera : Component {
	public static Camera main;
	public Vector3 WorldToScreenPoint (Vector3 position) => position;
	public Ray ScreenPointToRay (Vector3 position) => new(position);
}
// A unit cube about each collider's position
public static class Physics {
	public static List<Transform> colliders = new();
	public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance) {
		hit = new(colliders.FirstOrDefault(t => new Rect(t.position.x - .5f, t.position.y - .5f, 1, 1).Contains(ray.origin) && t.position.z >= ray.origin.z && t.position.z <= ray.origin.z + maxDistance));
		return hit.transform != null;
	}
}
// Walks no path: says where it is sent
public class NavMeshAgent : Component {
	public bool SetDestination (Vector3 target) { Console.WriteLine($"agent to {target}"); return true; }
}
public class Texture2D { public void Apply () {} }
public record RectOffset (int left, int right, int top, int bottom);
public class GUIStyleState { public Texture2D background; }
public class GUIStyle { public GUIStyleState normal = new(); public RectOffset border; }
public class GUISkin { public GUIStyle box = new(); }
public class GUIContent { public static GUIContent none = new(); }
// Prints boxes in place of drawing them
public static class GUI {
	public static GUISkin skin = new();
	public static void Box (Rect position, GUIContent content) => Console.WriteLine(position);
}
