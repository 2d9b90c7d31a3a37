using UnityEngine;

public class efectoArmaaMira : MonoBehaviour {

	//mientras se esta apuntando a traves de la mira o no, el arma se movera de cierta forma
	public float paraSen;
	/// <summary>
	/// Static flag set by other scripts when the aim view toggles. It starts a dip animation that
	/// lasts 0.7 seconds.
	/// </summary>
	public static bool cambiaron;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	if(cambiaron){
	paraSen += Time.deltaTime;
	// Dips the weapon down and back up. At 7 rad/s, the 0.7 s window covers about 4.9 radians, not
	// quite a full cycle.
	transform.localPosition = new Vector3(-0.2f, -0.266f + 0.2f * -Mathf.Sin(7*paraSen), 0.77f);
	
	if(paraSen <= 0.7f){
	}
	else{
	cambiaron = false;
	paraSen = 0;
	
	// Snaps to the exact rest position so the final frame's leftover offset does not remain.
	transform.localPosition = new Vector3(-0.2f, -0.266f, 0.77f);
	}
	}
	}
}
