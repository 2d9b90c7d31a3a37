/*
 * Cycles four images, showing one at a time and advancing every tiempoImagenes seconds. estado
 * starts at 0, so the first switch shows imagen1. After imagen4 the count passes 4, resets to 0
 * and is bumped to 1.
 */
using UnityEngine;

[System.Serializable]
public class animaButtEspeciales : MonoBehaviour {

	public float tiempoImagenes;
	public GameObject imagen1;
	public GameObject imagen2;
	public GameObject imagen3;
	public GameObject imagen4;
	private int estado;
	private float contador;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		contador += Time.deltaTime;
		if (contador >= tiempoImagenes) {
			contador = 0;
			cambioEstado ();
		}
	}




	public virtual void cambioEstado (){
		imagen1.SetActive (false);
		imagen2.SetActive (false);
		imagen3.SetActive (false);
		imagen4.SetActive (false);

		estado ++;
		if (estado > 4) {
			estado = 0;
		}
		if (estado == 0) {
			estado = 1;
		}
		switch (estado) {
		case(1):
			imagen1.SetActive (true);
			break;
		case(2):
			imagen2.SetActive (true);
			break;
		case(3):
			imagen3.SetActive (true);
			break;
		case(4):
			imagen4.SetActive (true);
			break;
		}
	}
}
