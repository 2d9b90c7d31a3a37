/*
 * Waits empezarDespuesDeSeg seconds, then spawns objetoGenerado here every generarObjectosCada
 * seconds, using one timer.
 */
using UnityEngine;

public class generadorObjectos : MonoBehaviour {
	
	public float generarObjectosCada;
	public float empezarDespuesDeSeg;
	public bool arranque;
	
	public float segundos;
	public GameObject objetoGenerado;

	// Use this for initialization
	void Start () {
	arranque = false;
	}
	
	// Update is called once per frame
	void Update () {
	segundos += Time.deltaTime;
	
		if(arranque == false){
			if(segundos >= empezarDespuesDeSeg){
			arranque = true;
			// Resetting here delays the first spawn a full interval, so a delay of 2 and an
			// interval of 3 spawn at 5, 8 and so on.
			segundos = 0;
			}
		}
	
	
		if(arranque){
			if(segundos >= generarObjectosCada){
	GameObject prefabTemporal = Instantiate (objetoGenerado, transform.position, transform.rotation) as GameObject;
	prefabTemporal.name = "objetoGenerado";
	  	segundos = 0;
			}
		}
	}
}
