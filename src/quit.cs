/*
 * Draws a 50-pixel Quit button that loads scene 0 when pressed.
 */
using UnityEngine;

public class quit : MonoBehaviour {
	
	public virtual void  OnGUI (){
if(GUI.Button (new Rect(1,1,50,50),"Quit")){
		Application.LoadLevel(0);
		}
	}
}
