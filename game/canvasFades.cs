using UnityEngine;

/// <summary>
/// Lives on the object named "Canvas"; plays the bite sound of an attacking animal once.
/// </summary>
[System.Serializable]
public class canvasFades : MonoBehaviour {
	public AudioClip sonidoMuerde;
	[System.NonSerialized]
	public static bool isMuerdeSoundPlayed;

	/// <summary>
	/// Clears the static, which survives scene loads, so each level's first bite plays the clip.
	/// </summary>
	public virtual void Start() {
		isMuerdeSoundPlayed = false;
	}

	public virtual void MakeMuerdeSound() {
		isMuerdeSoundPlayed = true;
		GetComponent<AudioSource>().PlayOneShot(sonidoMuerde, 1);
	}
}
