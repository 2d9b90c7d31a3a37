using UnityEngine;

/// <summary>
/// Request to free the first bonus chest.
/// </summary>
[System.Serializable]
public class manejador_TIEMPOScofresBonific : MonoBehaviour {
	[System.NonSerialized]
	public static bool liberoPrimerCofre;
}
