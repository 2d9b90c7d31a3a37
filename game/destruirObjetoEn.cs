using UnityEngine;

public class destruirObjetoEn : MonoBehaviour {

	public bool avanzar;
	public float velocidad;
	public float destruirEn;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Called every frame, which reschedules the destroy each time; the delay is read from
		// destruirEn.
		Destroy(gameObject, destruirEn);
		
		// Moves along local Z at velocidad units per second.
		if(avanzar)
		transform.Translate(0, 0, velocidad * Time.deltaTime);
	}
}
