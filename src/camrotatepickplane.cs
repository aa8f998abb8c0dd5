using UnityEngine;

/// <summary>
/// Turns the aircraft picker's camera around the preview while enabled, as camrotate does.
/// </summary>
public class camrotatePickPlane : camrotate {
	
}
