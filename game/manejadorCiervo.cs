using UnityEngine;

/// <summary>
/// Flags shared with the deer: a slow-motion shot is under way, the deer must die, the deer must run.
/// </summary>
[System.Serializable]
public class manejadorCiervo : MonoBehaviour {
	[System.NonSerialized]
	public static bool huboDisparoSlow;
	[System.NonSerialized]
	public static bool forzarMorirCiervo;
	[System.NonSerialized]
	public static bool ordenoEscapar;
}
