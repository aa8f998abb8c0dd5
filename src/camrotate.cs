using UnityEngine;

/// <summary>
/// Turns this camera steadily around its vertical axis while enabled.
/// </summary>
public class camrotate : MonoBehaviour {
	
	public float degreesPerSecond = 20;
	
	public virtual void  Update (){
		transform.Rotate (0, degreesPerSecond * Time.deltaTime, 0);
	}
}
