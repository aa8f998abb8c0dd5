using UnityEngine;

/// <summary>
/// Holds the flag that gui clears on the helicopter menu and sets when leaving it.
/// </summary>
public class control : MonoBehaviour {
	
	public static bool hide;
}
