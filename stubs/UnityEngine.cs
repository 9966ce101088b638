// A plain stand-in for the Unity engine, which can't be had outside itself: only the members that
// src/ calls, and the engine's loop (Engine.Frame, Engine.Collide) that the start drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		static Object Alive(Object o) => o is null || o.destroyed ? null : o;
		public static bool operator ==(Object a, Object b) => ReferenceEquals(Alive(a), Alive(b));
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => base.Equals(o);
		public override int GetHashCode() => base.GetHashCode();

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			var go = original as GameObject ?? (original as Component).gameObject;
			var clone = Clone(go);
			clone.name = go.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.scene.AddRange(clone.Tree());
			return (T)(original is GameObject ? clone : (Object)clone.components[go.components.IndexOf(original as Component)]);
		}

		static GameObject Clone(GameObject go) {
			var clone = new GameObject(go.name) { tag = go.tag };
			clone.transform.position = go.transform.position;
			clone.transform.rotation = go.transform.rotation;
			foreach (var c in go.components.Skip(1)) {
				// Copies only public instance fields, whereas Unity's Instantiate also copies
				// private fields marked SerializeField.
				var copy = (Component)Activator.CreateInstance(c.GetType(), true);
				foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					f.SetValue(copy, f.GetValue(c));
				clone.Add(copy);
			}
			foreach (var child in go.transform.children)
				Clone(child.gameObject).transform.SetParent(clone.transform);
			return clone;
		}

		public static void Destroy(Object obj, float t = 0) {
			// Only a GameObject is queued, so passing a component does nothing here, whereas Unity
			// removes that component.
			if (obj is GameObject go && obj != null) Engine.pending.Add((go, Engine.time + t));
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

		internal Component Add(Component c) {
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name);

		internal IEnumerable<GameObject> Tree() => transform.children.SelectMany(c => c.gameObject.Tree()).Prepend(this);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component {
		Vector3 localPosition;
		internal List<Transform> children = new List<Transform>();
		public Quaternion rotation = Quaternion.identity;

		// Moving a transform moves its children with it.
		public Vector3 position {
			get => localPosition;
			set {
				foreach (var c in children) c.position += value - localPosition;
				localPosition = value;
			}
		}

		public Vector3 forward => rotation * new Vector3(0, 0, 1);
		public Vector3 right => rotation * Vector3.right;

		/// <summary>
		/// Only adds to the new parent's list. The transform is not taken from an earlier parent
		/// and keeps no parent reference, unlike Unity's SetParent.
		/// </summary>
		public void SetParent(Transform parent) => parent.children.Add(this);

		public void Translate(Vector3 v) => position += rotation * v;
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 right => new Vector3(1, 0, 0);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
		public static Vector3 operator -(Vector3 a) => a * -1;
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity => new Quaternion { w = 1 };

		// Turns v by this rotation: v + 2w(q x v) + 2q x (q x v).
		public static Vector3 operator *(Quaternion r, Vector3 v) {
			var q = new Vector3(r.x, r.y, r.z);
			var t = Cross(q, v) * 2;
			return v + t * r.w + Cross(q, t);
		}

		static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public enum KeyCode { A, D, Space }

	public enum TouchPhase { Began, Ended }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	// Its state is set from outside for each frame.
	public static class Input {
		public static HashSet<string> held = new HashSet<string>();
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static bool GetKey(string name) => held.Contains(name);
		public static bool GetKey(KeyCode key) => GetKey(key.ToString().ToLower());
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Mathf {
		public static float Sign(float f) => f >= 0 ? 1 : -1;
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class Rigidbody : Component {
		public Vector3 velocity;

		// One physics step of the default force mode, for a mass of 1.
		public void AddForce(Vector3 force) => velocity += force * 0.02f;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class GUIText : Component {
		public string text = "";
	}

	public static class GUI {
		// What each Box of the last OnGUI pass drew: its texture and the part that shows, in screen pixels.
		public static List<(Texture texture, Rect shown)> drawn = new List<(Texture, Rect)>();
		static Stack<(Rect clip, float x, float y)> groups = new Stack<(Rect, float, float)>();
		static (Rect clip, float x, float y) Top => groups.Count > 0 ? groups.Peek() : (new Rect(0, 0, 1e6f, 1e6f), 0, 0);

		static Rect Show(Rect r) {
			var (clip, x, y) = Top;
			float left = Math.Max(r.x + x, clip.x), top = Math.Max(r.y + y, clip.y);
			float right = Math.Min(r.x + x + r.width, clip.x + clip.width), bottom = Math.Min(r.y + y + r.height, clip.y + clip.height);
			return new Rect(left, top, Math.Max(0, right - left), Math.Max(0, bottom - top));
		}

		public static void BeginGroup(Rect r) => groups.Push((Show(r), Top.x + r.x, Top.y + r.y));
		public static void EndGroup() => groups.Pop();
		public static void Box(Rect r, Texture t) => drawn.Add((t, Show(r)));
	}

	// The engine's loop, as the start drives it: frames, collisions and the scene they run on.
	public static class Engine {
		public static List<GameObject> scene = new List<GameObject>();
		internal static List<(GameObject go, float at)> pending = new List<(GameObject, float)>();
		internal static float time;
		static HashSet<Component> started = new HashSet<Component>();

		static void Send(Component c, string message, params object[] args) =>
			c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);

		public static void Clear() {
			scene.Clear();
			pending.Clear();
		}

		public static void Frame(float dt) {
			Time.deltaTime = dt;
			time += dt;
			var all = scene.SelectMany(g => g.components).ToList();
			// Bodies move before any script runs and have no gravity here, whereas a Unity
			// Rigidbody uses gravity by default.
			foreach (var body in all.OfType<Rigidbody>()) body.transform.position += body.velocity * dt;
			var scripts = all.OfType<MonoBehaviour>().ToList();
			foreach (var s in scripts.Where(started.Add).ToList()) Send(s, "Start");
			foreach (var s in scripts) Send(s, "Update");
			foreach (var s in scripts) Send(s, "LateUpdate");
			GUI.drawn.Clear();
			// OnGUI runs once per frame here, whereas Unity may call it several times a frame,
			// once per GUI event.
			foreach (var s in scripts) Send(s, "OnGUI");
			DestroyDue();
		}

		public static void Collide(GameObject a, GameObject b) {
			foreach (var s in a.components.OfType<MonoBehaviour>()) Send(s, "OnCollisionEnter", new Collision { gameObject = b });
			foreach (var s in b.components.OfType<MonoBehaviour>()) Send(s, "OnCollisionEnter", new Collision { gameObject = a });
			DestroyDue();
		}

		// Game time is summed from frames of 0.02 s, so a small margin lets a destroy fall due on time.
		static void DestroyDue() {
			foreach (var (go, _) in pending.Where(p => p.at <= time + 1e-4f).ToList()) {
				foreach (var g in go.Tree()) {
					g.destroyed = true;
					scene.Remove(g);
				}
			}
			pending.RemoveAll(p => p.at <= time + 1e-4f);
		}
	}
}
