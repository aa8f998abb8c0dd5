/*
 * Picks a terrain. Awake disables selectaircraft and enables menu on Camera. Each of the six
 * buttons spawns prefab for three seconds, additively loads build index 1 to 6 in button order,
 * then swaps those two components so the aircraft picker takes over.
 */
using UnityEngine;

public class menu : MonoBehaviour {
	
	/// <summary>
	/// Must carry both selectaircraft and menu components; otherwise GetComponent gives null and
	/// the .enabled access throws.
	/// </summary>
	public Transform Camera;
	
	public Transform prefab;
	// Use this for initialization
	public virtual void  Awake (){
	
		(Camera.GetComponent(typeof(selectaircraft)) as selectaircraft).enabled = false;
		(Camera.GetComponent(typeof(menu)) as menu).enabled = true;
	}
	
	
	
	public virtual void  OnGUI (){
	
		GUI.Box(new Rect(10,0,200,Screen.height), "Select Terrain");
		
		
		
		if(GUI.Button (new Rect(10,50,200,50),"Grassy Hills")){
		
		// The three-second delayed Destroy removes only the spawned instance, never the prefab
		// asset.
		Destroy(Instantiate(prefab.gameObject), 3);
			
			// Turning off the menu component on Camera stops its OnGUI, so these buttons are not
			// drawn on later frames.
			Application.LoadLevelAdditive(1);
			
			(Camera.GetComponent(typeof(selectaircraft)) as selectaircraft).enabled = true;
			(Camera.GetComponent(typeof(menu)) as menu).enabled = false;
		}
		if(GUI.Button(new Rect(10,110,200,50),"Ocean Islands")){
			
			Destroy(Instantiate(prefab.gameObject), 3);
			
			Application.LoadLevelAdditive(2);
			
			(Camera.GetComponent(typeof(selectaircraft)) as selectaircraft).enabled = true;
			(Camera.GetComponent(typeof(menu)) as menu).enabled = false;
		}
		if (GUI.Button(new Rect(10,170,200,50), "Valley Ranges")){
			
			Destroy(Instantiate(prefab.gameObject), 3);
			
			Application.LoadLevelAdditive(3);
			(Camera.GetComponent(typeof(selectaircraft)) as selectaircraft).enabled = true;
			(Camera.GetComponent(typeof(menu)) as menu).enabled = false;
		}
		if(GUI.Button(new Rect(10,230,200,50), "Snowy Mountains")){
			
			Destroy(Instantiate(prefab.gameObject), 3);
			
			Application.LoadLevelAdditive(4);
			
			(Camera.GetComponent(typeof(selectaircraft)) as selectaircraft).enabled = true;
			(Camera.GetComponent(typeof(menu)) as menu).enabled = false;
		}
		if(GUI.Button(new Rect(10,290,200,50), "Desert Dunes")){
			
			Destroy(Instantiate(prefab.gameObject), 3);
			
			Application.LoadLevelAdditive(5);
			
			(Camera.GetComponent(typeof(selectaircraft)) as selectaircraft).enabled = true;
			(Camera.GetComponent(typeof(menu)) as menu).enabled = false;
		}
		if(GUI.Button(new Rect(10,350,200,50), "Mountain Ranges")){
			
			Destroy(Instantiate(prefab.gameObject), 3);
			
			Application.LoadLevelAdditive(6);
			(Camera.GetComponent(typeof(selectaircraft)) as selectaircraft).enabled = true;
			(Camera.GetComponent(typeof(menu)) as menu).enabled = false;
		}
	
	}
}
