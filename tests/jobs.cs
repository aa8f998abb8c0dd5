/*
 * Each test starts a level through host, then types commands as the player would and checks what
 * the engine recorded: Engine.drawn holds the controls of the last frame, and Engine.shown holds
 * every level, clip and print since Start, because no test calls host.Show to clear it. Every
 * host.Do call runs at least one frame, so a click is answered within that call. Objects that a
 * level load builds run their scripts only from the next frame.
 */
using UnityEngine;
using Xunit;

// The engine's state is static, so no two tests may run at once.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// One short test for each job of the game, run from the start as a player would.
/// </summary>
public class jobs {
	
	internal static void Do (params string[] lines){
		foreach (string line in lines) host.Do (line);
	}
	
	internal static GameObject Find (string name) => GameObject.Find (name);
	
	/// <summary>
	/// Picks Grassy Hills, then the Hercules, then starts. The last run gives the freshly built
	/// aircraft its first Awake, Update and OnGUI, because Frame builds a loaded level only after
	/// calling the scripts it had already gathered.
	/// </summary>
	internal static jetcontrol Fly (){
		host.Start ("0");
		Do ("click Grassy Hills", "click Hercules", "click Start", "run 1");
		return host.aircraft.GetComponent<jetcontrol> ();
	}
	
	[Fact]
	public void TerrainPickerLoadsTheTerrainAndHandsOnToTheAircraftPicker (){
		host.Start ("0");
		// Start ran one frame, so the menu's OnGUI has already drawn these.
		Assert.Equal (new[] { "box Select Terrain", "button Grassy Hills", "button Ocean Islands", "button Valley Ranges",
			"button Snowy Mountains", "button Desert Dunes", "button Mountain Ranges" }, Engine.drawn);
		Do ("click Desert Dunes");
		Assert.Contains ("level 5 additive", Engine.shown);
		Assert.True (Find ("Runway"));
		Assert.False (Find ("Main Camera").GetComponent<menu> ().enabled);
		Assert.True (Find ("Main Camera").GetComponent<selectaircraft> ().enabled);
		Assert.True (Find ("loading(Clone)"));
		// 181 frames of 1/60 s move Time.time a little past three seconds.
		Do ("run 181");
		Assert.False (Find ("loading(Clone)"));
	}
	
	[Theory]
	[InlineData ("DC3", "dc3", "7")]
	[InlineData ("Hercules", "hercules", "8")]
	[InlineData ("Falcon", "falcon", "9")]
	[InlineData ("Jet Fighter", "f15 jet", "10")]
	[InlineData ("Boeing 747", "boeing737", "11")]
	public void AircraftPickerFliesThePreviewedPlane (string button, string plane, string level){
		host.Start ("0");
		Do ("click Grassy Hills", "click " + button);
		GameObject camera = Find ("Main Camera");
		Assert.True (Find (plane + "(Clone)"));
		Assert.True (camera.GetComponent<camrotatePickPlane> ().enabled);
		Do ("click Start");
		Assert.Equal ("level " + level + " additive", Engine.shown[^1]);
		// Assert.False goes through Object's bool conversion, which is false for a destroyed
		// object, so this checks the picker's camera is gone.
		Assert.False (camera);
		Assert.False (Find (plane + "(Clone)"));
		Assert.True (host.aircraft);
	}
	
	[Fact]
	public void HelicopterPickerLeavesTheMenuForTheChosenLevel (){
		host.Start ("helicopters");
		Assert.Contains ("level terrain additive", Engine.shown);
		Assert.False (control.hide);
		Do ("click BO105");
		Assert.Contains ("level 4 additive", Engine.shown);
		Assert.True (control.hide);
		Assert.False (Find ("menu"));
		Assert.False (Find ("Main Camera"));
	}
	
	[Fact]
	public void FlightTakesOffAtFullThrottleAndPitchesWithTheMovePad (){
		jetcontrol jet = Fly ();
		Assert.Equal (new[] { "button Quit", "label QUIT", "slider 0.00" }, Engine.drawn);
		Do ("slide 6", "run 700");
		Assert.True (jetcontrol.speed > 4);
		Assert.True (jet.allowTakeoff);
		Assert.Equal (jetcontrol.speed / 10, jet.audio.pitch);
		Assert.True (host.aircraft.transform.position.z > 50);
		// The move pad spans x and y 20..220, so (120, 200) gives x = 100/200*2-1 = 0 and y =
		// 180/200*2-1 = 0.8. The touch then stays on as Stationary for the ten frames.
		Do ("touch 120 200 Began", "run 10");
		Assert.InRange (host.aircraft.transform.eulerAngles.x, 1, 90);
	}
	
	[Fact]
	public void TouchPadGivesTheTouchRelativeToItsCentreUntilItEnds (){
		jetcontrol jet = Fly ();
		// (170, 70) gives x = 150/200*2-1 = 0.5 and y = 50/200*2-1 = -0.5. The rotate pad begins
		// at x 740, so it reads nothing.
		Do ("touch 170 70 Began");
		Assert.Equal (0.5f, jet.moveTouchPad.position.x, 3);
		Assert.Equal (-0.5f, jet.moveTouchPad.position.y, 3);
		Assert.Equal (0, jet.rotateTouchPad.position.x);
		Do ("touch 170 70 Ended");
		Assert.Equal (0, jet.moveTouchPad.position.x);
		Assert.Equal (0, jet.moveTouchPad.position.y);
	}
	
	[Fact]
	public void CameraButtonSetsTheCameraTurning (){
		Fly ();
		Transform camera = host.aircraft.transform.Find ("Main Camera");
		// (910, 590) lies on the 60-pixel camera button at (900, 580). Thirty frames at 20 degrees
		// per second turn the camera by up to about 10 degrees.
		Do ("touch 910 590 Began", "run 30");
		Assert.True (camera.gameObject.GetComponent<camrotate> ().enabled);
		Assert.True (camera.eulerAngles.y > 5);
	}
	
	[Fact]
	public void AircraftPickerCameraTurnsOnceAPlaneIsShown (){
		host.Start ("0");
		Do ("click Grassy Hills", "run 30");
		Assert.Equal (0, Find ("Main Camera").transform.eulerAngles.y);
		Do ("click Falcon", "run 30");
		Assert.True (Find ("Main Camera").transform.eulerAngles.y > 5);
	}
	
	[Fact]
	public void QuitReturnsToTheTerrainPicker (){
		Fly ();
		// Level 0 loads without additive, so Frame destroys every live object before building it.
		// The new menu draws only in the next frame.
		Do ("click Quit");
		Assert.Contains ("level 0", Engine.shown);
		Assert.False (host.aircraft);
		Assert.False (Find ("Runway"));
		Do ("run 1");
		Assert.Contains ("box Select Terrain", Engine.drawn);
	}
	
	[Fact]
	public void ExplosionStartsEmittingWithoutDamping (){
		Fly ();
		Do ("hit MOBILETR4");
		GameObject explosion = Find ("explosion(Clone)");
		Assert.True (explosion.GetComponent<ParticleEmitter> ().emit);
		Assert.Equal (0, explosion.GetComponent<ParticleAnimator> ().damping);
	}
	
	[Fact]
	public void TestWindowAnswersItsButtonAndStaysWhereItIsDragged (){
		host.Start ("window");
		Do ("click Hello World");
		Assert.Contains ("print Got a click", Engine.shown);
		// The drag frame moves the window by (30, 40). In the run frame drag is back to zero, so
		// the same position shows the window stayed there.
		Do ("drag 30 40", "run 1");
		Assert.Equal (new[] { "window My Window at 50,60", "button Hello World" }, Engine.drawn);
	}
}
