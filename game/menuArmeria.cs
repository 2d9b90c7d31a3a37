using UnityEngine;

/// <summary>
/// Stats of the weapon shown in the armory, as text; barraValorArma reads them.
/// </summary>
[System.Serializable]
public class menuArmeria : MonoBehaviour {
	[System.NonSerialized]
	public static string poderArma;
	[System.NonSerialized]
	public static string estabilidadArma;
	[System.NonSerialized]
	public static string velocidadArma;
	[System.NonSerialized]
	public static string zoomArma;
	[System.NonSerialized]
	public static string nombreArma;
}
