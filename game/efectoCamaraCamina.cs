using UnityEngine;

public class efectoCamaraCamina : MonoBehaviour {

	//esto simula el efecto cuando se camina por el mapa
	
	public bool desHabEfectoViento;
	/// <summary>
	/// Not used within this class.
	/// </summary>
	public static float x;
	public float viento;

	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	// Advances the sway phase even while the effect is disabled, so re-enabling it resumes at a
	// different point.
	viento += 2 * Time.deltaTime;
	if(desHabEfectoViento == false){
	// Y is fixed at 1, so this overrides any other vertical placement of the camera in local
	// space.
	transform.localPosition = new Vector3(0.1f * Mathf.Sin(viento), 1, 0.1f * Mathf.Sin(viento));
	}
	}
}
