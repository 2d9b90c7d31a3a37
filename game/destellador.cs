/*
 * Spawns the chispazo prefab at this object's position and rotation once for each time a static
 * flag is raised, then clears that flag.
 */
using UnityEngine;

public class destellador : MonoBehaviour {

	public bool soyRifle;
	public bool soyCarabina;
	public bool soySniper;
	
	public static bool destellar;
	public static bool destellarSniper;
	public GameObject chispazo;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Because destellar is static, the first instance whose Update runs consumes it, and the
		// rest see false that frame.
		if(destellar){
		GameObject prefabTemporal = Instantiate (chispazo, transform.position, transform.rotation) as GameObject;
		prefabTemporal.name = "chispa";
			destellar = false;
		}
		
		if(soySniper && destellarSniper){
		GameObject prefabTemporal = Instantiate (chispazo, transform.position, transform.rotation) as GameObject;
		prefabTemporal.name = "chispaSniper";
		destellarSniper = false;
		}
	}
}
