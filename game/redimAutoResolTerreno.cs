using UnityEngine;

/// <summary>
/// Sits on a level's terrain and gives it the detail of the graphics setting: a low pixel error
/// draws more detail.
/// </summary>
[System.Serializable]
public class redimAutoResolTerreno : MonoBehaviour {
	[System.NonSerialized]
	public static float errorDePixel;

	public virtual void Start() {
		// 0: no choice was made, the terrain keeps the level's own detail.
		if (errorDePixel != 0)
			redimensionarTerreno();
	}

	public static void redimensionarTerreno() {
		// Menus have no terrain; the value is kept for the next level.
		if (Terrain.activeTerrain != null)
			Terrain.activeTerrain.heightmapPixelError = errorDePixel;
	}
}
