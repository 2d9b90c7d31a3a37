using UnityEngine;

/// <summary>
/// Request to switch back to the general camera.
/// </summary>
[System.Serializable]
public class manejadorCamaraConTouch : MonoBehaviour {
	[System.NonSerialized]
	public static bool prenderCamaraGeneral;
}
