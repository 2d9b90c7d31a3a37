using UnityEngine;

/// <summary>
/// Holds skins, sizes and a texture for other code; it draws nothing itself.
/// </summary>
public class fadeInFadeOut : MonoBehaviour {
	
	public GUISkin menuSkin;
	public GUISkin menuSkinLetraChica;
	
	public GUISkin skinGANONIVEL;

	public float areaWidth;
	public float areaHeight;

	public Texture negro;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
