using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The engine's part for the game's scripts: builds each level's objects in code, with the names the
/// scripts look up (art and sound are blank placeholders), and turns typed commands into input.
/// </summary>
public static class host {
	
	public static GameObject aircraft;
	
	/// <summary>
	/// Starts afresh with level 0, the helicopter picker ("helicopters") or the test window ("window").
	/// </summary>
	public static void Start (string level){
		Engine.Reset ();
		Engine.build = Build;
		Build (level);
		Engine.Frame ();
	}
	
	public static void Build (string level){
		switch (level) {
		case "0":
			GameObject camera = new GameObject ("Main Camera");
			menu terrainPicker = camera.AddComponent<menu> ();
			selectaircraft aircraftPicker = camera.AddComponent<selectaircraft> ();
			camera.AddComponent<camrotatePickPlane> ().enabled = false;
			terrainPicker.Camera = aircraftPicker.Camera = camera.transform;
			terrainPicker.prefab = Prefab ("loading");
			aircraftPicker.boeing = Prefab ("boeing737");
			aircraftPicker.dc3 = Prefab ("dc3");
			aircraftPicker.jetfighter = Prefab ("f15 jet");
			aircraftPicker.hercules = Prefab ("hercules");
			aircraftPicker.falcon = Prefab ("falcon");
			break;
		case "helicopters":
			new GameObject ("Main Camera");
			new GameObject ("menu").AddComponent<gui> ();
			break;
		case "window":
			new GameObject ("window").AddComponent<tesgui> ();
			break;
		case "7": case "8": case "9": case "10": case "11":
			Aircraft ();
			break;
		default:
			new GameObject ("Runway");
			new GameObject ("MOBILETR4").AddComponent<T4MObject> ();
			new GameObject ("water");
			break;
		}
	}
	
	static void Aircraft (){
		aircraft = new GameObject ("aircraft");
		aircraft.AddComponent<Rigidbody> ();
		aircraft.AddComponent<AudioSource> ();
		aircraft.AddComponent<CharacterController> ();
		aircraft.AddComponent<quit> ();
		jetcontrol jet = aircraft.AddComponent<jetcontrol> ();
		GameObject camera = Child ("Main Camera", aircraft.transform);
		camera.AddComponent<camrotate> ().enabled = false;
		jet.planedown = Child ("planedown", aircraft.transform).transform;
		jet.spawnpoint = Child ("spawnpoint", aircraft.transform).transform;
		jet.touchpads = Child ("touchpads", aircraft.transform).transform;
		jet.moveTouchPad = Texture ("move pad", new Rect (20, 20, 200, 200), jet.touchpads).AddComponent<Joystick> ();
		jet.rotateTouchPad = Texture ("rotate pad", new Rect (740, 20, 200, 200), jet.touchpads).AddComponent<Joystick> ();
		Texture ("camera button", new Rect (900, 580, 60, 60), jet.touchpads).AddComponent<cameracontrol> ().Camera = camera.transform;
		jet.explosion = Explosion ("explosion");
		jet.explosionwater = Explosion ("explosionwater");
		jet.pieces = Prefab ("pieces");
		jet.touchdown = new AudioClip { name = "touchdown" };
		jet.explosionsound = new AudioClip { name = "explosion" };
		jet.style = new GUIStyle ();
		Collide ("OnCollisionEnter", "Runway");
	}
	
	static GameObject Child (string name, Transform parent){
		GameObject child = new GameObject (name);
		child.transform.parent = parent;
		return child;
	}
	
	static GameObject Texture (string name, Rect rect, Transform parent){
		GameObject texture = Child (name, parent);
		texture.AddComponent<GUITexture> ().pixelInset = rect;
		return texture;
	}
	
	/// <summary>
	/// An object that is not in the scene, for the scripts to copy.
	/// </summary>
	static Transform Prefab (string name){
		GameObject prefab = new GameObject (name);
		Engine.live.Remove (prefab);
		return prefab.transform;
	}
	
	static Transform Explosion (string name){
		Transform explosion = Prefab (name);
		explosion.gameObject.AddComponent<ParticleEmitter> ();
		explosion.gameObject.AddComponent<ParticleAnimator> ();
		explosion.gameObject.AddComponent<particle> ();
		return explosion;
	}
	
	/// <summary>
	/// The stand-in has no physics: a collision of the aircraft is sent by name.
	/// </summary>
	static void Collide (string method, string name){
		GameObject other = GameObject.Find (name);
		if (aircraft && other) aircraft.SendMessage (method, new Collision { gameObject = other });
	}
	
	static float Number (string text) => float.Parse (text, CultureInfo.InvariantCulture);
	
	/// <summary>
	/// Carries out one typed command, then runs one frame, or N for "run N".
	/// </summary>
	public static void Do (string line){
		string[] words = line.Split (' ');
		string rest = line.Substring (words[0].Length).Trim ();
		int frames = 1;
		switch (words[0]) {
		case "click": Engine.click = rest; break;
		case "slide": Engine.slide = Number (rest); break;
		case "touch": Engine.Press (Number (words[1]), Number (words[2]), Enum.Parse<TouchPhase> (words[3])); break;
		case "drag": Engine.drag = new Vector2 (Number (words[1]), Number (words[2])); break;
		case "hit": Collide ("OnCollisionEnter", rest); break;
		case "leave": Collide ("OnCollisionExit", rest); break;
		case "run": frames = int.Parse (rest); break;
		}
		for (int i = 0; i < frames; i++) Engine.Frame ();
	}
	
	/// <summary>
	/// What the screen shows: the controls drawn, then the levels, clips and prints since the last call,
	/// the objects at the scene's root, the camera and the aircraft while there is one.
	/// </summary>
	public static string Show (){
		List<string> lines = new List<string> (Engine.drawn);
		lines.AddRange (Engine.shown);
		Engine.shown.Clear ();
		lines.Add ("scene: " + string.Join (", ", Engine.live.FindAll (g => !g.transform.parent)
			.ConvertAll (g => g.name + (g.GetComponent<ParticleEmitter> ()?.emit == true ? " (emitting)" : ""))));
		GameObject camera = GameObject.Find ("Main Camera");
		if (camera) lines.Add ($"camera angles {camera.transform.eulerAngles}");
		if (aircraft) lines.Add ($"aircraft at {aircraft.transform.position} angles {aircraft.transform.eulerAngles} speed {jetcontrol.speed:F2}");
		return string.Join ("\n", lines);
	}
}
