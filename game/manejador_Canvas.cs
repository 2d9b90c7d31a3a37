using UnityEngine;

/// <summary>
/// Whether the sales button may be shown.
/// </summary>
[System.Serializable]
public class manejador_Canvas : MonoBehaviour {
	[System.NonSerialized]
	public static bool botonVentasActivo;
}
