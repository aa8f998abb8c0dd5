// A plain stand-in for the Unity engine, which these machines lack: only the members that the game's
// scripts call, with no physics, rendering or sound. Its own part, the frame step, is in engine.cs.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;
		public static implicit operator bool (Object o) => o != null && !o.destroyed;
		// Like Unity, the object goes at the end of the frame, or t seconds later.
		public static void Destroy (Object o, float t = 0){ if (o != null) Engine.timed.Add ((o, Time.time + t)); }
		static GameObject Of (Object o) => o as GameObject ?? ((Component)o).gameObject;
		public static Object Instantiate (Object original){
			GameObject copy = Copy (Of (original), null);
			copy.name += "(Clone)";
			return original is Component c ? copy.GetComponent (c.GetType ()) : copy;
		}
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation){
			Object copy = Instantiate (original);
			Of (copy).transform.position = position;
			Of (copy).transform.rotation = rotation;
			return copy;
		}
		static GameObject Copy (GameObject original, Transform parent){
			GameObject copy = new GameObject (original.name);
			copy.components.Clear ();
			foreach (Component c in original.components) {
				Component k = (Component)c.MemberwiseClone ();
				k.gameObject = copy;
				copy.components.Add (k);
				if (k is MonoBehaviour b) b.awoken = false;
			}
			copy.transform = copy.GetComponent<Transform> ();
			copy.transform.children = new List<Transform> ();
			copy.transform.parent = parent;
			foreach (Transform child in original.transform.children) Copy (child.gameObject, copy.transform);
			return copy;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		public Transform transform;
		public GameObject (string name){
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.live.Add (this);
		}
		public T AddComponent<T> () where T : Component, new(){
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
		public Component GetComponent (Type type) => components.Find (type.IsInstanceOfType);
		public T GetComponent<T> () where T : Component => (T)GetComponent (typeof(T));
		public static GameObject Find (string name) => Engine.live.Find (g => g.name == name);
		/// <summary>
		/// In this stub a message that no component has is skipped silently, and only public
		/// methods are found. Unity by default logs an error for a message with no receiver, and it
		/// also calls private methods.
		/// </summary>
		public void SendMessage (string method, object value){
			foreach (Component c in components.ToArray ()) Engine.Call (c, method, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Component GetComponent (Type type) => gameObject.GetComponent (type);
		public GUITexture guiTexture => GetComponent (typeof(GUITexture)) as GUITexture;
		public Rigidbody rigidbody => GetComponent (typeof(Rigidbody)) as Rigidbody;
		public AudioSource audio => GetComponent (typeof(AudioSource)) as AudioSource;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		public static void print (object message) => Engine.shown.Add ("print " + message);
	}

	public enum Space { World, Self }

	/// Keeps Euler angles, each wrapped to 0..360, and moves along the axes they give (Unity's
	/// left-handed axes, turned in the order z, x, y).
	public class Transform : Component {
		/// <summary>
		/// In this stub world position is kept on its own, so children do not move with their
		/// parent. In Unity, moving a parent moves its children.
		/// </summary>
		public Vector3 position;
		Vector3 angles;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		static float Wrap (float a) => (a % 360 + 360) % 360;
		public Vector3 eulerAngles {
			get => angles;
			set => angles = new Vector3 (Wrap (value.x), Wrap (value.y), Wrap (value.z));
		}
		public Quaternion rotation {
			get => new Quaternion { eulerAngles = angles };
			set => eulerAngles = value.eulerAngles;
		}
		public Transform parent {
			get => parentTransform;
			set { parentTransform?.children.Remove (this); parentTransform = value; value?.children.Add (this); }
		}
		public Transform Find (string name) => children.Find (c => c.gameObject.name == name);
		/// <summary>
		/// In this stub relativeTo is ignored and the angles are simply added. Unity composes the
		/// rotation about local or world axes, which can end differently when several axes turn.
		/// </summary>
		public void Rotate (float x, float y, float z, Space relativeTo = Space.Self) => eulerAngles = new Vector3 (angles.x + x, angles.y + y, angles.z + z);
		public void Translate (Vector3 v) => Translate (v.x, v.y, v.z);
		public void Translate (float x, float y, float z){
			double r = Math.PI / 180, cx = Math.Cos (angles.x * r), sx = Math.Sin (angles.x * r), cy = Math.Cos (angles.y * r),
				sy = Math.Sin (angles.y * r), cz = Math.Cos (angles.z * r), sz = Math.Sin (angles.z * r);
			double x1 = x * cz - y * sz, y1 = x * sz + y * cz;
			double y2 = y1 * cx - z * sx, z2 = y1 * sx + z * cx;
			position = new Vector3 (position.x + (float)(x1 * cy + z2 * sy), position.y + (float)y2, position.z + (float)(z2 * cy - x1 * sy));
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y){ this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
		public static Vector3 down => new Vector3 (0, -1, 0);
		public static Vector3 operator * (Vector3 v, float f) => new Vector3 (v.x * f, v.y * f, v.z * f);
		public override string ToString () => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height){ this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) => a + (b - a) * Math.Clamp (t, 0, 1);
		public static float Abs (float f) => Math.Abs (f);
	}

	public static class Time {
		/// <summary>
		/// In this stub each frame lasts a fixed 1/60 s, while Unity measures the real time between
		/// frames.
		/// </summary>
		public static float deltaTime = 1 / 60f, time;
	}

	public static class Screen {
		public static int width = 960, height = 640;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		public static int touchCount => Engine.touches.Count;
		public static Touch GetTouch (int index) => Engine.touches[index];
	}

	public class GUIStyle { }

	public class GUISkin {
		public GUIStyle verticalSliderThumb;
	}

	/// Each control adds its line to what the screen shows; a button is pressed, the slider set and
	/// a window dragged by the player's input for this frame.
	public static class GUI {
		static GUISkin current = new GUISkin ();
		public static GUISkin skin { get => current; set => current = value ?? new GUISkin (); }
		public delegate void WindowFunction (int id);
		public static void Box (Rect position, string text) => Engine.drawn.Add ("box " + text);
		public static void Label (Rect position, string text) => Engine.drawn.Add ("label " + text);
		public static bool Button (Rect position, string text){
			Engine.drawn.Add ("button " + text);
			if (Engine.click != text) return false;
			Engine.click = null;
			return true;
		}
		public static float VerticalSlider (Rect position, float value, float topValue, float bottomValue){
			value = Math.Clamp (Engine.slide ?? value, Math.Min (topValue, bottomValue), Math.Max (topValue, bottomValue));
			Engine.drawn.Add ($"slider {value:F2}");
			return value;
		}
		public static Rect Window (int id, Rect position, WindowFunction func, string text){
			position.x += Engine.drag.x;
			position.y += Engine.drag.y;
			Engine.drawn.Add ($"window {text} at {position.x},{position.y}");
			func (id);
			return position;
		}
	}

	public class GUITexture : Behaviour {
		public Rect pixelInset;
		public bool HitTest (Vector2 screenPosition) => pixelInset.Contains (screenPosition);
	}

	public static class Application {
		public static void LoadLevel (int index) => Engine.Load (index.ToString (), false);
		public static void LoadLevelAdditive (int index) => Engine.Load (index.ToString (), true);
		public static void LoadLevelAdditive (string name) => Engine.Load (name, true);
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public float pitch;
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume = 1) => Engine.shown.Add ("clip " + clip.name);
	}

	public class Rigidbody : Component {
		public float drag;
		/// <summary>
		/// Empty in this stub, so no force moves the body, unlike Unity.
		/// </summary>
		public void AddRelativeForce (float x, float y, float z){ }
	}

	public class CharacterController : Component { }

	public class RequireComponent : Attribute {
		public RequireComponent (Type type){ }
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class ParticleEmitter : Component {
		public bool emit;
	}

	public class ParticleAnimator : Component {
		public float damping;
	}
}
