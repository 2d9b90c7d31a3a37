using UnityEngine;

/// <summary>
/// Flags shared with the boar: a slow-motion shot is under way, the boar must die.
/// </summary>
[System.Serializable]
public class manejadorJabali : MonoBehaviour {
	[System.NonSerialized]
	public static bool huboDisparoSlow2;
	[System.NonSerialized]
	public static bool forzarMorirJabali;
}
