// Stand-in for the parts of the Unity engine that the scripts in src/ call. Not Unity: a plain
// object model run by the frame loop in Engine.cs, written from the scripts' calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		string objectName;
		internal bool destroyed;
		public virtual string name { get => objectName; set => objectName = value; }
		internal virtual bool alive => !destroyed;
		public static implicit operator bool(Object o) => o != null && o.alive;
		internal Object Copy() => (Object)MemberwiseClone();
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => ((GameObject)original).Clone(position, rotation);
		/// <summary>
		/// Marks the object and its children destroyed at once, so its bool test turns false in the
		/// same frame; Unity delays destruction to the end of the frame and also accepts
		/// components, which this cast rejects.
		/// </summary>
		public static void Destroy(Object o) {
			((GameObject)o).destroyed = true;
			foreach (var child in ((GameObject)o).transform.children) Destroy(child.gameObject);
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new();
		public bool activeSelf { get; private set; } = true;
		// A Transform, or a RectTransform when it is among the types, as Unity's constructor does.
		public GameObject(string name, params Type[] types) {
			this.name = name;
			AddComponent(Array.IndexOf(types, typeof(RectTransform)) >= 0 ? typeof(RectTransform) : typeof(Transform));
			foreach (var type in types) if (type != typeof(RectTransform)) AddComponent(type);
			Engine.objects.Add(this);
		}
		public Transform transform => (Transform)components[0];
		public Renderer renderer => GetComponent<Renderer>();
		public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Only sets the flag: no OnEnable or OnDisable is called, unlike Unity.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		public Component AddComponent(Type type) {
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public T GetComponent<T>() {
			foreach (var component in components) if (component is T found) return found;
			return default;
		}
		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);

		// Copies this object with its children and components; references to parts of the
		// original point at the copy's own parts.
		internal GameObject Clone(Vector3 position, Quaternion rotation) {
			var map = new Dictionary<Object, Object>();
			var copy = CopyTree(map);
			foreach (var part in map.Values)
				for (var type = part.GetType(); part is Component && type != typeof(Component); type = type.BaseType)
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (field.GetValue(part) is Object value && map.TryGetValue(value, out var mapped)) field.SetValue(part, mapped);
			copy.name = name + "(Clone)";
			copy.transform.parent = null;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
		GameObject CopyTree(Dictionary<Object, Object> map) {
			var copy = new GameObject(name) { activeSelf = activeSelf };
			copy.components.Clear();
			map[this] = copy;
			foreach (var component in components) {
				// A script starts anew with its public fields copied, as Unity's serialized ones.
				var part = (Component)(component is MonoBehaviour ? Activator.CreateInstance(component.GetType()) : component.Copy());
				if (component is MonoBehaviour)
					foreach (var field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) field.SetValue(part, field.GetValue(component));
				part.gameObject = copy;
				if (part is Renderer renderer) renderer.material = new Material { color = renderer.material.color };
				copy.components.Add(part);
				map[component] = part;
			}
			copy.transform.children = new List<Transform>();
			foreach (var child in transform.children) child.gameObject.CopyTree(map).transform.SetParent(copy.transform);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		internal override bool alive => gameObject.alive;
	}

	public class Transform : Component {
		Vector3 place;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;
		internal List<Transform> children = new();
		// World position; children move with it.
		public Vector3 position {
			get => place;
			set {
				var delta = value - place;
				place = value;
				foreach (var child in children) child.position += delta;
			}
		}
		/// <summary>
		/// Never removes the transform from an old parent's children, and a null parent throws,
		/// whereas Unity's SetParent(null) unparents.
		/// </summary>
		public void SetParent(Transform newParent) {
			parent = newParent;
			newParent.children.Add(this);
		}
		/// <summary>
		/// relativeTo is ignored, so the move is always along world axes; Unity's Space.Self turns
		/// the translation by the object's rotation.
		/// </summary>
		public void Translate(Vector3 translation, Space relativeTo) => position += translation;
	}

	public class RectTransform : Transform { }

	public class MonoBehaviour : Component {
		internal bool started;
		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
	}

	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Material {
		public Color color = Color.white;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class LineRenderer : Component {
		public readonly Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) => positions[index] = position;
	}

	// A box of size, or a circle when radius is above 0, around the object's position.
	public class Collider2D : Component {
		public Vector3 size;
		public float radius;
		/// <summary>
		/// Boxes here ignore rotation and scale, while Unity's 2D colliders turn and scale with
		/// their transform.
		/// </summary>
		internal bool Overlaps(Collider2D other) {
			if (radius > 0 && other.radius <= 0) return other.Overlaps(this);
			var offset = other.transform.position - transform.position;
			offset.z = 0;
			if (radius > 0) return offset.magnitude < radius + other.radius;
			if (other.radius > 0) {
				var nearest = new Vector3(Math.Clamp(offset.x, -size.x / 2, size.x / 2), Math.Clamp(offset.y, -size.y / 2, size.y / 2));
				return Vector3.Distance(offset, nearest) < other.radius;
			}
			return Math.Abs(offset.x) < (size.x + other.size.x) / 2 && Math.Abs(offset.y) < (size.y + other.size.y) / 2;
		}
	}

	// As in Unity, two colliders trigger only when one of them has a Rigidbody2D.
	public class Rigidbody2D : Component { }

	public class Camera : Component {
		public const float width = 1080, height = 1920;
		public static Camera main;
		public Color backgroundColor = Color.white;
		public float orthographicSize = 5;
		/// <summary>
		/// Each new camera becomes main; in Unity, Camera.main is the enabled camera tagged
		/// MainCamera.
		/// </summary>
		public Camera() { main = this; }
		public Vector3 ScreenToWorldPoint(Vector3 point) {
			float unit = orthographicSize * 2 / height;
			var eye = transform.position;
			return new Vector3(eye.x + (point.x - width / 2) * unit, eye.y + (point.y - height / 2) * unit, eye.z + point.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 point) {
			float pixels = height / (orthographicSize * 2);
			var eye = transform.position;
			return new Vector3(width / 2 + (point.x - eye.x) * pixels, height / 2 + (point.y - eye.y) * pixels, point.z - eye.z);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : new Vector3();
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			var toTarget = target - current;
			return toTarget.magnitude <= maxDistanceDelta ? target : current + toTarget.normalized * maxDistanceDelta;
		}
		/// <summary>
		/// Shows only x and y, where Unity's Vector3 also shows z.
		/// </summary>
		public override string ToString() => $"({x:0.##}, {y:0.##})";
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity => new Quaternion { w = 1 };
		public static Quaternion AngleAxis(float angle, Vector3 axis) {
			float half = angle * Mathf.Deg2Rad / 2;
			var turn = axis.normalized * MathF.Sin(half);
			return new Quaternion { x = turn.x, y = turn.y, z = turn.z, w = MathF.Cos(half) };
		}
	}

	public struct Ray {
		Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float distance) => origin + direction * distance;
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red => new Color(1, 0, 0);
		public static Color white => new Color(1, 1, 1);
		public static Color black => new Color(0, 0, 0);
		public override string ToString() => $"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}

	public static class Mathf {
		public const float Rad2Deg = 180 / MathF.PI, Deg2Rad = MathF.PI / 180;
		public static float Atan2(float y, float x) => MathF.Atan2(y, x);
		public static float Sin(float f) => MathF.Sin(f);
		public static float Cos(float f) => MathF.Cos(f);
	}

	public static class Random {
		static readonly System.Random generator = new System.Random();
		// The max is left out.
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public enum Space { World, Self }
	public enum KeyCode { Escape }

	// The host sets these fields; the scripts read them through Unity's calls.
	public static class Input {
		public static Vector3 mousePosition;
		public static int touchCount;
		public static readonly bool[] buttons = new bool[3];
		public static readonly HashSet<KeyCode> keys = new();
		public static bool GetMouseButton(int button) => buttons[button];
		public static bool GetKey(KeyCode key) => keys.Contains(key);
	}

	public static class Time {
		public static float time => (float)(Engine.frames * (double)Engine.step);
		public static float deltaTime => Engine.step;
	}

	/// <summary>
	/// Values live only in memory, and Engine.Start clears them, while Unity keeps PlayerPrefs
	/// across launches.
	/// </summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new();
		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var value) ? value : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public static class Application {
		public static void LoadLevel(string name) => Engine.next = name;
		public static void OpenURL(string url) => Engine.Say("open " + url);
		public static void Quit() {
			Engine.Say("quit");
			Engine.quit = true;
		}
	}

	public static class Handheld {
		public static void Vibrate() => Engine.Say("vibrate");
	}

	public static class Debug {
		public static void Log(object message) => Engine.Say("log " + message);
	}

	public static class Social {
		public static SocialPlatforms.ILocalUser localUser { get; } = new GooglePlayGames.PlayGamesLocalUser();
	}
}

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}

	public class Image : Component {
		public Color color = Color.white;
	}
}
