using UnityEngine;

public class efectoAguaLOW : MonoBehaviour {

	public float escala;
	Vector3 escalaBase;

	// Use this for initialization
	void Start () {
	escalaBase = transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {
	escala += Time.deltaTime;
		
	// The ripple swings around the scale the object started with.
	transform.localScale = escalaBase + new Vector3(Mathf.Sin(escala)*0.1f,0,Mathf.Sin(escala*2)*0.02f);
	}
}
