// The engine's own part of the Unity stand-in, not Unity's API: the frame step, the player's input
// for the next frame and what the screen shows, shared by the start (example/) and the tests.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Engine {
		public static List<GameObject> live = new List<GameObject> ();
		internal static List<Touch> touches = new List<Touch> ();
		/// Lines of the controls that the last OnGUI drew, and of the levels, clips and prints since cleared.
		public static List<string> drawn = new List<string> (), shown = new List<string> ();
		public static string click;
		public static float? slide;
		public static Vector2 drag;
		/// Builds a level's objects; called after the frame that asked for it.
		public static Action<string> build;
		internal static List<(Object o, float due)> timed = new List<(Object, float)> ();
		static List<(string level, bool additive)> loads = new List<(string, bool)> ();

		internal static void Call (object target, string method, params object[] args) => target.GetType ().GetMethod (method)?.Invoke (target, args);

		internal static void Load (string level, bool additive){
			loads.Add ((level, additive));
			shown.Add ("level " + level + (additive ? " additive" : ""));
		}

		/// A touch for the next frame: one that begins is a new finger, any other moves the nearest.
		public static void Press (float x, float y, TouchPhase phase){
			Touch touch = new Touch { position = new Vector2 (x, y), phase = phase };
			int i = phase == TouchPhase.Began || touches.Count == 0 ? -1
				: touches.IndexOf (touches.MinBy (t => Math.Abs (t.position.x - x) + Math.Abs (t.position.y - y)));
			if (i < 0) touches.Add (touch); else touches[i] = touch;
		}

		public static void Frame (){
			drawn.Clear ();
			MonoBehaviour[] all = live.SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToArray ();
			foreach (MonoBehaviour b in all) if (!b.awoken) { b.awoken = true; Call (b, "Awake"); }
			foreach (string method in new[] { "Update", "FixedUpdate", "OnGUI" })
				foreach (MonoBehaviour b in all) if (b.enabled) Call (b, method);
			click = null;
			slide = null;
			drag = default;
			foreach (var t in timed.FindAll (t => t.due <= Time.time)) { timed.Remove (t); Kill (t.o); }
			foreach (var (level, additive) in loads.ToArray ()) {
				if (!additive) live.ToList ().ForEach (Kill);
				build (level);
			}
			loads.Clear ();
			touches.RemoveAll (t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < touches.Count; i++) touches[i] = new Touch { position = touches[i].position, phase = TouchPhase.Stationary };
			Time.time += Time.deltaTime;
		}

		public static void Reset (){
			live.ToList ().ForEach (Kill);
			timed.Clear ();
			loads.Clear ();
			touches.Clear ();
			shown.Clear ();
			Time.time = 0;
		}

		static void Kill (Object o){
			o.destroyed = true;
			if (o is Component c) c.gameObject.components.Remove (c);
			if (o is GameObject g) {
				live.Remove (g);
				g.transform.parent = null;
				foreach (Transform child in g.transform.children.ToArray ()) Kill (child.gameObject);
				g.components.ForEach (k => k.destroyed = true);
			}
		}
	}
}
