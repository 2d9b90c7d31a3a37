using UnityEngine;

/// <summary>
/// Requests to switch the infrared light on or off.
/// </summary>
[System.Serializable]
public class manejadorLuzInfrarrojo : MonoBehaviour {
	[System.NonSerialized]
	public static bool activar;
	[System.NonSerialized]
	public static bool desactivar;
}
