using UnityEngine;

public class efectoAguaLOW : MonoBehaviour {

	public float escala;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	escala += Time.deltaTime;
		
	// Adds to the scale rather than setting it, so the ripple accumulates; it oscillates because
	// the sine averages out.
	transform.localScale += new Vector3(Mathf.Sin(escala)*0.1f,0,Mathf.Sin(escala*2)*0.02f);
	}
}
