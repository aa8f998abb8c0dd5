/*
 * Sets jetcontrol's static speed or its fields directly, or sends collisions by name, then runs
 * frames to pin down one branch at a time. Hit and leave each run one frame after their message,
 * so the result can be checked at once.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class rules {
	
	static void Do (params string[] lines) => jobs.Do (lines);
	
	[Fact]
	public void TakeoffUnlocksOnlyAboveSpeedFourOnTheRunway (){
		jetcontrol jet = jobs.Fly ();
		// 3.99 sits just under four; after leaving the runway, even a speed of 6 does not unlock
		// takeoff.
		jetcontrol.speed = 3.99f;
		Do ("run 1");
		Assert.False (jet.allowTakeoff);
		Do ("leave Runway");
		jetcontrol.speed = 6;
		Do ("run 1");
		Assert.False (jet.allowTakeoff);
		Do ("hit Runway");
		Assert.True (jet.allowTakeoff);
	}
	
	[Fact]
	public void RotatePadSteersOnTheGround (){
		jobs.Fly ();
		jetcontrol.speed = 3;
		// (840, 50) on the rotate pad at (740, 20) gives x = 0 and y = 30/200*2-1 = -0.7. A turn
		// below zero wraps to just under 360.
		Do ("slide 3", "touch 840 50 Began", "run 10");
		Assert.InRange (host.aircraft.transform.eulerAngles.y, 350, 359.9f);
	}
	
	[Fact]
	public void AircraftSinksOnlyWhileSlowAndOffTheRunway (){
		jobs.Fly ();
		Transform aircraft = host.aircraft.transform;
		Do ("run 10");
		Assert.Equal (0, aircraft.position.y);
		Do ("leave Runway", "run 10");
		Assert.True (aircraft.position.y < 0);
		float height = aircraft.position.y;
		jetcontrol.speed = 3.6f;
		Do ("slide 3.6", "run 10");
		Assert.Equal (height, aircraft.position.y);
	}
	
	[Fact]
	public void LeavingTheRunwaySetsDragAndOnlyALaterTouchdownPlaysItsClip (){
		jetcontrol jet = jobs.Fly ();
		Do ("hit Runway");
		Assert.DoesNotContain ("clip touchdown", Engine.shown);
		Do ("leave Runway");
		Assert.Equal (60, jet.rigidbody.drag);
		Do ("hit Runway");
		Assert.Contains ("clip touchdown", Engine.shown);
	}
	
	[Theory]
	[InlineData (3, 1)]
	[InlineData (-3, -1)]
	[InlineData (0.5f, 0.4967f)]
	[InlineData (-0.005f, 0)]
	public void RollIsClampedDecaysAndSnapsToZeroWithTheRotatePadCentred (float roll, float expected){
		jetcontrol jet = jobs.Fly ();
		Do ("leave Runway");
		jet.allowTakeoff = true;
		// With no touch the rotate pad reads zero. In one frame 0.5 falls to about 0.4967, ±3 end
		// at the clamp of ±1, and -0.005 ends at zero.
		jet.rightleftsoft = roll;
		Do ("run 1");
		Assert.Equal (expected, jet.rightleftsoft, 3);
	}
	
	[Theory]
	[InlineData ("MOBILETR4", "explosion(Clone)", true)]
	[InlineData ("water", "explosionwater(Clone)", false)]
	public void CrashExplodesFreesTheCameraAndStopsTheSlider (string ground, string explosion, bool pieces){
		jetcontrol jet = jobs.Fly ();
		Do ("hit " + ground);
		Assert.True (jobs.Find (explosion));
		Assert.Equal (pieces, (bool)jobs.Find ("pieces(Clone)"));
		Assert.Contains ("clip explosion", Engine.shown);
		Assert.Null (jobs.Find ("Main Camera").transform.parent);
		Assert.False (jet.planedown);
		Assert.False (jet.touchpads);
		Assert.Equal (new[] { "button Quit" }, Engine.drawn);
	}
	
	[Fact]
	public void AircraftPickerKeepsOnePreviewStartsOnlyWithOneAndGoesBack (){
		host.Start ("0");
		Do ("click Grassy Hills", "run 181", "click Start");
		// Only Reset and Show clear shown, so this whole list proves that Start, with no preview
		// picked, loaded nothing.
		Assert.Equal (new[] { "level 1 additive" }, Engine.shown);
		Assert.True (jobs.Find ("Main Camera"));
		// Picking a new plane or the same one again leaves one preview clone, not one per click.
		Do ("click Hercules", "click DC3", "click DC3");
		Assert.Equal (new[] { "dc3(Clone)" }, Engine.live.FindAll (g => g.name.EndsWith ("(Clone)")).ConvertAll (g => g.name));
		Do ("click GO BACK");
		Assert.Equal ("level 0", Engine.shown[^1]);
		Assert.False (jobs.Find ("Runway"));
	}
	
	[Fact]
	public void CameraButtonIgnoresTouchesElsewhereOrNotBeginningOnIt (){
		jobs.Fly ();
		// The Moved touch moves the nearest finger, the one at (500, 300), onto the button instead
		// of adding a new finger, so no touch begins there.
		Do ("touch 500 300 Began", "touch 910 590 Moved", "run 5");
		Assert.False (host.aircraft.transform.Find ("Main Camera").gameObject.GetComponent<camrotate> ().enabled);
	}
}
