/*
 * Previews one aircraft and starts its scene. Each aircraft button destroys the other preview
 * clones by name, instantiates its own prefab if no clone of it exists, and enables
 * camrotatePickPlane on Camera. Start finds whichever clone exists, disables this picker, destroys
 * Camera and that clone, and additively loads that aircraft's build index. GO BACK reloads scene
 * 0.
 */
using UnityEngine;

public class selectaircraft : MonoBehaviour {
	
	/// <summary>
	/// Must carry selectaircraft and camrotatePickPlane components; otherwise GetComponent gives
	/// null and the .enabled access throws.
	/// </summary>
	public Transform Camera;
	
	public Transform boeing;
	public Transform dc3;
	public Transform jetfighter;
	public Transform hercules;
	public Transform falcon;
	
	public virtual void  OnGUI (){
		
		GUI.Box(new Rect(10,0,200,Screen.height), "Select Aircraft");
		
	
		if(GUI.Button (new Rect(Screen.width - 80,0,80,40), "Start")){
			// Unity names an instance after its prefab plus (Clone). The mapping is hercules 8,
			// dc3 7, f15 jet 10, falcon 9 and boeing737 11.
			if(GameObject.Find("hercules(Clone)")){
			(Camera.GetComponent(typeof(selectaircraft)) as selectaircraft).enabled = false;
			
			// Destroy takes effect after this frame, so later checks in this block still run. The
			// buttons keep one preview at a time, so only one branch matches.
			Destroy(Camera.gameObject);
			Destroy(GameObject.Find("hercules(Clone)"));
			
			Application.LoadLevelAdditive(8);
			}
			if(GameObject.Find("dc3(Clone)")){
			(Camera.GetComponent(typeof(selectaircraft)) as selectaircraft).enabled = false;
			
			Destroy(Camera.gameObject);
			Destroy(GameObject.Find("dc3(Clone)"));
			
			Application.LoadLevelAdditive(7);
			}
			if(GameObject.Find("f15 jet(Clone)")){
			(Camera.GetComponent(typeof(selectaircraft)) as selectaircraft).enabled = false;
			
			Destroy(Camera.gameObject);
			Destroy(GameObject.Find("f15 jet(Clone)"));
			
			Application.LoadLevelAdditive(10);
			}
			if(GameObject.Find("falcon(Clone)")){
			(Camera.GetComponent(typeof(selectaircraft)) as selectaircraft).enabled = false;
			
			Destroy(Camera.gameObject);
			Destroy(GameObject.Find("falcon(Clone)"));
			
			Application.LoadLevelAdditive(9);
			}
			if(GameObject.Find("boeing737(Clone)")){
			(Camera.GetComponent(typeof(selectaircraft)) as selectaircraft).enabled = false;
			
			Destroy(Camera.gameObject);
			Destroy(GameObject.Find("boeing737(Clone)"));
			
			Application.LoadLevelAdditive(11);
			}
		
		
		
		}
		
		
		
		
		// This button's clone is looked up as boeing737(Clone), so the boeing prefab must be named
		// boeing737. Likewise, jetfighter must be named f15 jet.
		if(GUI.Button(new Rect(10,50,200,50), "Boeing 747")){
			
			Destroy(GameObject.Find("hercules(Clone)"));
			Destroy(GameObject.Find("dc3(Clone)"));
			Destroy(GameObject.Find("f15 jet(Clone)"));
			Destroy(GameObject.Find("falcon(Clone)"));
			
			// Skipping Instantiate when the clone already exists keeps repeated presses from
			// stacking copies.
			if(!GameObject.Find("boeing737(Clone)")){
			Instantiate(boeing);
			(Camera.GetComponent(typeof(camrotatePickPlane)) as camrotatePickPlane).enabled = true;
			}
		
		
		
		
		
		
		}
		
		if(GUI.Button(new Rect(10,110,200,50), "Hercules")){
			
			Destroy(GameObject.Find("boeing737(Clone)"));
			Destroy(GameObject.Find("dc3(Clone)"));
			Destroy(GameObject.Find("f15 jet(Clone)"));
			Destroy(GameObject.Find("falcon(Clone)"));
			
			if(!GameObject.Find("hercules(Clone)")){
			Instantiate(hercules);
			(Camera.GetComponent(typeof(camrotatePickPlane)) as camrotatePickPlane).enabled = true;
			}
		
		
		
		
		
		
		}
		
		
		
		if(GUI.Button(new Rect(10,170,200,50), "Jet Fighter")){
	
			Destroy(GameObject.Find("boeing737(Clone)"));
			Destroy(GameObject.Find("dc3(Clone)"));
			Destroy(GameObject.Find("hercules(Clone)"));
			Destroy(GameObject.Find("falcon(Clone)"));
			
			if(!GameObject.Find("f15 jet(Clone)")){
			Instantiate(jetfighter);
			(Camera.GetComponent(typeof(camrotatePickPlane)) as camrotatePickPlane).enabled = true;
			}
		
		
		
		
		
		}
		
		if(GUI.Button(new Rect(10,230,200,50), "Falcon")){
		
			Destroy(GameObject.Find("boeing737(Clone)"));
			Destroy(GameObject.Find("dc3(Clone)"));
			Destroy(GameObject.Find("hercules(Clone)"));
			Destroy(GameObject.Find("f15 jet(Clone)"));
			
			if(!GameObject.Find("falcon(Clone)")){
			Instantiate(falcon);
			(Camera.GetComponent(typeof(camrotatePickPlane)) as camrotatePickPlane).enabled = true;
			}
		
		
		
		
		
		}
		
		
		if(GUI.Button(new Rect(10,290,200,50), "DC3")){
			
			Destroy(GameObject.Find("boeing737(Clone)"));
			Destroy(GameObject.Find("falcon(Clone)"));
			Destroy(GameObject.Find("hercules(Clone)"));
			Destroy(GameObject.Find("f15 jet(Clone)"));
			
			
			if(!GameObject.Find("dc3(Clone)")){
			Instantiate(dc3);
			(Camera.GetComponent(typeof(camrotatePickPlane)) as camrotatePickPlane).enabled = true;
			}
			
		}
		
		
		if(GUI.Button(new Rect(10,400,200,50), "GO BACK")){
		
		// A non-additive load replaces every scene loaded so far.
		Application.LoadLevel(0);
		}
		
		
	}
}
