using UnityEngine;

/// <summary>
/// Enables camrotate on the target camera when a touch begins on this GUITexture.
/// </summary>
public class cameracontrol : MonoBehaviour {
	
	public Transform Camera;
	
	
	
	// Update is called once per frame
	public virtual void  Update (){
	
		int count = Input.touchCount;
		
		
		for (int i = 0; i < count; i++) {
			
			
			Touch aTouch = Input.GetTouch (i);
			
			
			
			//We only care about the taps in this block of code.
			if (guiTexture.HitTest (aTouch.position) &&  aTouch.phase == TouchPhase.Began ){
				
				(Camera.GetComponent(typeof(camrotate)) as camrotate).enabled = true;
				
				
			}
		}
	}
}
