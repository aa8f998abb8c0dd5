using UnityEngine;

/// <summary>
/// Touch pad on this GUITexture: position is -1..1 on each axis from the touch that lies on the
/// texture, relative to its centre, and zero when no touch is on it.
/// </summary>
public class Joystick : MonoBehaviour {
	
	public Vector2 position;
	
	public virtual void  Update (){
		Rect pad = guiTexture.pixelInset;
		position = new Vector2 (0, 0);
		
		for (int i = 0; i < Input.touchCount; i++) {
			Touch aTouch = Input.GetTouch (i);
			
			if (guiTexture.HitTest (aTouch.position) && aTouch.phase != TouchPhase.Ended){
				position.x = (aTouch.position.x - pad.x) / pad.width * 2 - 1;
				position.y = (aTouch.position.y - pad.y) / pad.height * 2 - 1;
			}
		}
	}
}
