using UnityEngine;

/// <summary>
/// Terrain detail from the graphics setting: a low pixel error draws more detail.
/// </summary>
[System.Serializable]
public class redimAutoResolTerreno : MonoBehaviour {
	[System.NonSerialized]
	public static float errorDePixel;

	public static void redimensionarTerreno() {
		// Menus have no terrain; the value is kept for the next level.
		if (Terrain.activeTerrain != null)
			Terrain.activeTerrain.heightmapPixelError = errorDePixel;
	}
}
