/*
 * Draws window 0 with GUI.Window and stores back its returned rect; DoMyWindow fills it with one
 * button that prints a message.
 */
using UnityEngine;

public class tesgui : MonoBehaviour {
	
	public Rect windowRect = new Rect (20,20,120,50);
	
	public virtual void  OnGUI (){
		
		windowRect = GUI.Window (0, windowRect,DoMyWindow, "My Window");
	}
	
	public virtual void DoMyWindow(int windowID) {
    if (GUI.Button (new Rect (10,20,100,20), "Hello World"))
        print ("Got a click");
			}
}
