using UnityEngine;

/// <summary>
/// Flags shared with the little deer: a slow-motion shot is under way, it must die, it must run.
/// </summary>
[System.Serializable]
public class manejadorCiervoOrejon : MonoBehaviour {
	[System.NonSerialized]
	public static bool huboDisparoSlow1;
	[System.NonSerialized]
	public static bool fuerzoMorir;
	[System.NonSerialized]
	public static bool ordenoEscapar1;
}
