/*
 * Controls a duck through string states. Estado ESPERA (subEstado VUELA, QUIETO, NADA or CAMINA)
 * circles waiting points, ESCAPA flies along the escape points, and MURIO falls. Update switches
 * to escape when the level timer runs out or escapar is set, and decidirEstado turns and moves the
 * CharacterController toward proximoPunto each frame. OnTriggerEnter moves proximoPunto forward
 * when the duck touches named trigger objects, kills the duck on a player bullet and lands it on
 * ground. Coroutines handle the pauses at each point and the timing of its cries.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class patoManager : MonoBehaviour {

	
	[Header ("===> SETEO DEL OBJETO"), Tooltip("para cuando quiero que el pato solo pase volando por la escena")]	public  bool  vuelaDirecto;
	[Tooltip("cuando llega al final del circulo de espera que escape automatico")]public bool escaparEnPunto3;
	[Tooltip("Cuando Espera espera en el agua")]	public  bool  esperaEnAgua;
	public float esperaEnPunto1;
	public float esperaEnPunto2;
	[Tooltip("para destruir cuando llega al final del recorrido")]public bool destruirEnFinal;
	[Tooltip("el jugoador pierde si el pato llega al final del recorrido")] public bool jugadorPierdeFinal;
	public bool cadaTantoRuido;
	[Header ("===>Variables internas")]public string estado;
	public string subEstado;

	public GameObject proximoPunto;
	public GameObject puntoVuela1;
	public GameObject puntoEspera1;
	public GameObject puntoEspera2;
	public GameObject puntoEspera3;
	public GameObject PuntoEscape1;
	public GameObject PuntoEscape2;
	public GameObject PuntoEscape3;
	public GameObject colisionadorMuerte;
	public Animator anim;
	[Header ("=== character controller")] public float gravity;
	public float walkSpeed;
	public CharacterController charCont;
	public bool estoyEnSuelo;


	public int proxPunto;

	public AudioClip cuac;
	public AudioClip cuac_cuac;

	public bool escapar;
	public bool matar;
	public bool unaVez;
	public bool unaVez2;
	public bool unaVez3;
	public int espera;
	public bool habilitoProximo;
		// Use this for initialization
	public patoManager () {

		// Gives gravity a default of 1 before any value set in the Inspector is applied.
		gravity = 1f;
		}
		
	// Update is called once per frame
	public virtual  void  Update (){
		
		if (vidasYpuntos.tiempoHastaPerder <= 0 || escapar)
			if (!unaVez3 && estado !="MURIO") {
			unaVez3=true;
				StartCoroutine ( gritoPatoEn(0.5f));
			estado = "ESCAPA";
			subEstado = "VOLANDO";
			proximoPunto=PuntoEscape1;
		}

		decidirEstado ();
		
			
				// Each time the flag is set, it is cleared and hacerRuido starts; hacerRuido sets
				// it again after 15 to 25 s, so the cycle repeats.
				if (cadaTantoRuido && habilitoProximo) {	
					habilitoProximo=false;
						StartCoroutine (hacerRuido ());
				}

				
	}



	public virtual  void  decidirEstado (){
		CharacterController controller = (CharacterController)GetComponent (typeof(CharacterController));
		// Movement is always along the duck's own forward while it turns toward proximoPunto, so
		// it curves toward the point instead of going straight at it.
		Vector3 forward = transform.TransformDirection (Vector3.forward);
		Vector3 right = transform.TransformDirection (Vector3.right);
		
		Vector3 up = transform.TransformDirection (Vector3.up);
		
		if (estado != "MURIO")
						switch (estado) {
						case "ESPERA":
								switch (subEstado) {
								case "VUELA":
										anim.SetBool ("volar", true);
										transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (proximoPunto.transform.position - transform.position), 3 * Time.deltaTime);
										controller.Move (forward * 2 * Time.deltaTime);
										break;
								case "QUIETO":
										// While QUIETO the duck only turns, at a sixth of the
										// usual rate, and does not move.
										transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (proximoPunto.transform.position - transform.position), 0.5f * Time.deltaTime);
										anim.SetBool ("volar", false);
										anim.SetBool ("caminar", false);
										break;
								case "NADA":
										transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (proximoPunto.transform.position - transform.position), 3 * Time.deltaTime);
										// On water or on foot, gravity pulls it down and it moves
										// forward at 0.7, slower than the 2 used when flying.
										controller.Move (up * -gravity * Time.deltaTime);
										controller.Move (forward * 0.7f * Time.deltaTime);
										break;
								case "CAMINA":
										anim.SetBool ("caminar", true);
										transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (proximoPunto.transform.position - transform.position), 3 * Time.deltaTime);
										controller.Move (up * -gravity * Time.deltaTime);
										controller.Move (forward * 0.7f * Time.deltaTime);
										break;
								
								default:
										
										
										break;
								}
								break;
						
						case "ESCAPA":
								switch (subEstado) {
								case "VOLANDO":
										anim.SetBool ("caminar", false);
										anim.SetBool ("volar", true);
										transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (proximoPunto.transform.position - transform.position), 3 * Time.deltaTime);
										controller.Move (forward * 2 * Time.deltaTime);
										break;
								case "CAMINANDO":
										break;
								default:
										
										
										break;
								}
								
								break;
						default:
								break;
						}
		
		else {
			// The first frame after death turns on the death collider and, if the duck is still in
			// the air, plays the falling death; it then drops at five times gravity until a ground
			// hit sets estoyEnSuelo.
			if (!unaVez) {
				colisionadorMuerte.SetActive (true);
								if (estoyEnSuelo == false)
					anim.SetTrigger ("morir");
								unaVez = true;
						}
						
						if (estoyEnSuelo == false)
								controller.Move (5 * up * -gravity * Time.deltaTime);
						
				}
		}



	public virtual  void  OnTriggerEnter ( Collider collisionInfo ){
		//la bala mata al pato
		if(collisionInfo.gameObject.tag=="balaJugador"&& estado!="MURIO" )
			{ 

			disparadorJugador.slowMoSucediendo=false; //corta slow moción
			estado="MURIO";
			vidasYpuntos.cantPresasAtrapadas ++;
				
			}
		
			//el bicho muere y cae al piso
		if (collisionInfo.gameObject.name=="Terrain" || collisionInfo.gameObject.name=="AGUAcopada") 
				if (estado=="MURIO" && unaVez2!=true)
				{ 
					 unaVez2=true;
					anim.SetTrigger("morirPiso");
					anim.SetBool("murioPiso",true);
					estoyEnSuelo=true;}
		
			//deteccion de puntos
		if (estado == "ESPERA") {
						if (collisionInfo.gameObject.name == "puntoVuela1")
				proximoPunto = puntoEspera1;
						// espera records the last waiting point reached, so staying inside or
						// touching the same trigger again does not restart the pause.
						if (collisionInfo.gameObject.name == "punto1Espera" && espera != 1) {
					if(PlayerPrefs.GetString("fxSound")=="SI")
								GetComponent<AudioSource> ().PlayOneShot (cuac, 1);
					espera = 1;

					proximoPunto = puntoEspera2;
					estado="ESPERA";
					subEstado="QUIETO";
				
					StartCoroutine (esperarEir (1));

								}
						// proximoPunto is not set here; esperarEir(2) sets it after the wait.
						if (collisionInfo.gameObject.name == "punto2Espera" && espera != 2) {
					espera = 2;
					


					estado="ESPERA";
					subEstado="QUIETO";
					
					StartCoroutine (esperarEir (2));

								}

						if (collisionInfo.gameObject.name == "punto3Espera" && espera != 3) {
					espera = 3;
					
					
					estado="ESPERA";
					subEstado="QUIETO";
			
					StartCoroutine (esperarEir (3));

								}
				
				}
		
		// Escape points chain 1 to 2 to 3 whatever the state.
		if (collisionInfo.gameObject.name == "punto1Escape")
						proximoPunto = PuntoEscape2;
		if (collisionInfo.gameObject.name == "punto2Escape" )
						proximoPunto = PuntoEscape3;
	
		// At the last escape point a live duck can make the player lose and can be removed, each
		// as configured.
		if (collisionInfo.gameObject.name == "punto3Escape" && estado!="MURIO") {
						if (jugadorPierdeFinal)	
				vidasYpuntos.perdioNivel = true;
				if(destruirEnFinal)
							Destroy (gameObject);
	}
		
		}
	
	public virtual  IEnumerator  hacerRuido (){
		
		float tiempo;
				// Random.value is in 0 to 1, so the wait is 15 to 25 s.
				tiempo = 15+10*UnityEngine.Random.value;
		yield return new WaitForSeconds(tiempo);
			habilitoProximo=true;

	
	}

	
	/// <summary>
	/// Pauses at a waiting point and then picks the next one, so the duck loops 1, 2, 3 and back to
	/// 1. The third point also uses esperaEnPunto2. Afterwards it swims or walks on, unless it has
	/// escaped or died during the wait.
	/// </summary>
	public virtual  IEnumerator  esperarEir ( int value  ){
		
		if (value == 1)
				yield return new WaitForSeconds (esperaEnPunto1);

		if (value == 2) {
						yield return new WaitForSeconds (esperaEnPunto2);
				proximoPunto = puntoEspera3;
				}

		if (value == 3) {
			yield return new WaitForSeconds (esperaEnPunto2);
			proximoPunto = puntoEspera1;	
		}
		
		
		if (estado != "ESCAPA" && estado!="MURIO")
						if (esperaEnAgua == true) {
								estado = "ESPERA";
								subEstado = "NADA";
						} else {
								estado = "ESPERA";
								subEstado = "CAMINA";
						}
		
	}
	
	public virtual  IEnumerator  gritoPatoEn ( float value  ){
		
		yield return new WaitForSeconds (value);
		// Plays no cry if the duck died during the delay.
		if(estado!="MURIO")
		if(PlayerPrefs.GetString("fxSound")=="SI")
			GetComponent<AudioSource> ().PlayOneShot (cuac_cuac, 1);
				
		
		}
}
