/*
 * Picks an aircraft over a terrain scene. Awake additively loads the scene named terrain and
 * clears control.hide. Each of the six buttons stores a number from 1 to 6 in aircraft. LoadLevel
 * then destroys this object and the object named Main Camera, additively loads the scene with that
 * build index, and sets control.hide.
 */
using UnityEngine;

public class gui : MonoBehaviour {
	
	public GUISkin customSkin; 
	
	public bool selectAircraft;
	
	
	public int level;
	/// <summary>
	/// LoadLevel reads this as a build index: pressing BO105 stores 4, so scene 4 is loaded.
	/// </summary>
	public int aircraft;
	
	// Use this for initialization
	public virtual void  Awake (){
		Application.LoadLevelAdditive("terrain");
		control.hide = false;
	}
	
	public virtual void  OnGUI (){
		
		
		GUI.skin = customSkin;
	
		GUI.Box(new Rect(10,0,605,550), "Select Aircraft");
		
		if(GUI.Button (new Rect(10,75,300,70),"Choonook")){
		aircraft = 1;
		LoadLevel();
		}
		if(GUI.Button (new Rect(10,150,300,70),"SH2F L")){
		aircraft = 2;
		LoadLevel();
		}
		if(GUI.Button (new Rect(10,225,300,70),"BELLH13")){
		aircraft = 3;
		LoadLevel();
		}
		if(GUI.Button (new Rect(10,300,300,70),"BO105")){
		aircraft = 4;
		LoadLevel();
		}
		if(GUI.Button (new Rect(10,375,300,70),"ALOUETTE")){
		aircraft = 5;
		LoadLevel();
		}
		if(GUI.Button (new Rect(10,450,300,70),"N210 Fighter")){
		aircraft = 6;
		LoadLevel();
		}
		
		
	}
	
	public virtual void  LoadLevel (){
		Destroy(transform.gameObject);
		Destroy(GameObject.Find("Main Camera"));
		Application.LoadLevelAdditive(aircraft);
		control.hide = true;
	}
}
