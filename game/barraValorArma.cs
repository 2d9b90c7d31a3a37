/*
 * Animates a stat bar toward one weapon value from menuArmeria, or shows the weapon name,
 * depending on which soy flag is set. Each frame valorActual steps 60 units per second toward the
 * parsed target, and the bar is scaled to valorActual / 100. At 60 fps the step is 1, so the bar
 * wobbles by up to one step around the target instead of settling. All the flags share
 * valorActual.
 */
using UnityEngine;
using UnityEngine.UI; // <<------- IMPORTANTE

public class barraValorArma : MonoBehaviour {

	public GameObject barra;
	public Text nombreArma;

	public float barraTotal;

	public bool soyPower;
	public bool soySpeed;
	public bool soyEstabilidad;
	public bool soyZoom;
	public bool soyNombreArma;
	public float valorActual;


	// Use this for initialization
	void Start () {
		valorActual = 0;
		barraTotal = 100;
	}

	// Update is called once per frame
	void Update () {
		if (soyPower) {
			// float.Parse throws on a string that is not a number, so each menuArmeria value read
			// here must hold one.
			if (float.Parse(menuArmeria.poderArma) >= valorActual)
				valorActual += 60 * Time.deltaTime;
			if (float.Parse(menuArmeria.poderArma) < valorActual)
				valorActual -= 60 * Time.deltaTime;
			barra.transform.localScale = new Vector2 (valorActual / barraTotal, 1);
		}
		if (soyEstabilidad) {
			if (float.Parse(menuArmeria.estabilidadArma) >= valorActual)
				valorActual += 60 * Time.deltaTime;
			if (float.Parse(menuArmeria.estabilidadArma) < valorActual)
				valorActual -= 60 * Time.deltaTime;
			barra.transform.localScale = new Vector2 (valorActual / barraTotal, 1);
		}
		if (soySpeed) {
			if (float.Parse(menuArmeria.velocidadArma) >= valorActual)
				valorActual += 60 * Time.deltaTime;
			if (float.Parse(menuArmeria.velocidadArma) < valorActual)
				valorActual -= 60 * Time.deltaTime;
			barra.transform.localScale = new Vector2 (valorActual / barraTotal, 1);
		}
		if (soyZoom) {
			if (float.Parse (menuArmeria.zoomArma) >= valorActual)
				valorActual += 60 * Time.deltaTime;
			if (float.Parse (menuArmeria.zoomArma) < valorActual)
				valorActual -= 60 * Time.deltaTime;
			barra.transform.localScale = new Vector2 (valorActual / barraTotal, 1);
		}
		if (soyNombreArma) {
			nombreArma.text = menuArmeria.nombreArma;
		}
	}
}
