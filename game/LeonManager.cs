/*
 * Drives an animal along a loop of three wait points. It switches to a charge at the player when
 * shot, when time runs out or when escapar is set, and bites the player on contact. The strings
 * estado and subEstado hold all behaviour state: Update may force an attack and then calls
 * decidirEstado, which moves and animates from them each frame. OnTriggerEnter and the timed
 * coroutines change that state. Bullets drain cantVida by restaBala, with a 0.3 s lockout between
 * hits, and a kill counts one prey in vidasYpuntos.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LeonManager : MonoBehaviour {

	public bool lala = true;

	[Header ("===> SETEO DEL OBJETO")]
	// SETEADORES
	[Tooltip("para cuando quiero que el lobo solo pase volando por la escena")]
	public bool atacaDirecto;
	public bool roarAlPrincipio;
	[Tooltip("cantidad de vida del objeto")]
	public float cantVida;
	public bool hacerRuidoInicial;
	[Tooltip("para cuando quiero que el elefante espere comiendo, sino se queda mirando hacia los lados")]
	public bool esperaComiendo;
	[Tooltip("para que no ataque cuando se termine el tiempo")]
	public bool atacarAlTerminarTiempo;
	[Tooltip("cuando llega al final del circulo de espera que escape automatico")]
	public bool escaparEnPunto3;
	[Tooltip("Cuando Espera espera en el agua")]
	public bool esperaEnAgua;
	public float esperaEnPunto1;
	public float esperaEnPunto2;
	[Tooltip("para destruir cuando llega al final del recorrido")]
	public bool destruirEnFinal;
	[Tooltip("el jugoador pierde si el pato llega al final del recorrido")]
	public bool jugadorPierdeFinal;
	public bool cadaTantoRuido;

	[Header("===>Variables internas")]
	public string estado;
	public string subEstado;
	public Animation anim;
	public GameObject proximoPunto;

	public GameObject puntoEspera1;
	public GameObject puntoEspera2;
	public GameObject puntoEspera3;

	public GameObject puntoAtaque1;
	public GameObject puntoAtaque2;
	public GameObject puntoAtaque3;

	[Header ("=== character controller")]
	public float gravity = 1.0f;
	public float walkSpeed;
	public CharacterController charCont;


	public GameObject jugador;
	public int proxPunto;
	public AudioClip aullido;

	public bool escapar;
	public bool matar;
	public bool unaVez;
	public bool unaVez2;
	public bool unaVez3;

	public int espera;

	public bool habilitoProximo;
	public bool muerdeUnaVez;
	public int quietoValue;
	public float randomValue;
	public float contador;
	public float restaBala;
	public bool habDeteccion;

	public bool vuelvoAnormal;
	public float temp;
	public float randTemp;

	// Use this for initialization
	void Start () {
		

		// randTemp is 0 to 15, so an idle roar comes after 15 to 30 seconds spent in QUIETO. With
		// roarAlPrincipio, temp starts at that threshold, so the first QUIETO frame roars at once.
		randTemp = Random.value * 15;
		if(roarAlPrincipio)
			temp = randTemp + 15;
		
		vuelvoAnormal = true;
		randomValue = Random.value;
		habDeteccion = true;
		jugador = GameObject.Find ("Player");
		habilitoProximo = true;

		if (atacaDirecto == false) {
			estado = "ESPERA";
			subEstado = "CAMINA";
			proximoPunto = puntoEspera1;
		} else {
			estado = "ATACA";
			subEstado = "CAMINA";
			proximoPunto = puntoAtaque1;
		}
		if (hacerRuidoInicial == true)
			GetComponent<AudioSource> ().PlayOneShot (aullido, 1f);
	}

	// Update is called once per frame
	void Update () {
		// This fires only once (unaVez3) and only with atacarAlTerminarTiempo, and it leaves an
		// animal that is dead or already attacking alone. The puntoAtaque1 target lasts only until
		// decidirEstado runs below, because ATACA/CAMINA retargets jugador every frame.
		if ((vidasYpuntos.tiempoHastaPerder <= 0 || escapar) && !unaVez3 && atacarAlTerminarTiempo && estado != "MURIO" && estado != "ATACA" ) {
			unaVez3 = true;
			StartCoroutine (gritoPatoEn (0.5f));
				estado = "ATACA";
				subEstado = "CAMINA";
			proximoPunto = puntoAtaque1;
		}
		decidirEstado();
		if (cadaTantoRuido == true) {
			if (habilitoProximo) {
				habilitoProximo = false;
				StartCoroutine (hacerRuido ());
			}
		}
	}


	public virtual void decidirEstado (){
		// Slerp with t = deltaTime turns part of the way toward proximoPunto each frame. The
		// gravity push is constant, not accumulated. Walking covers 0.7 units per second and
		// running covers 2.
		CharacterController controller = (CharacterController)GetComponent (typeof(CharacterController));
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		Vector3 right = transform.TransformDirection(Vector3.right);
		Vector3 up = transform.TransformDirection(Vector3.up);
		if (estado != "MURIO") {
			switch (estado) {
			case ("ESPERA"):
				switch (subEstado) {
				case ("QUIETO"):
					// temp only grows while vuelvoAnormal is true. roar() clears that flag for 1.6
					// s, during which the roar clip plays, then restores it, and temp restarts
					// from 0.
					if (vuelvoAnormal) {
						
						temp += Time.deltaTime;
						if (temp >= 15+randTemp) {
							vuelvoAnormal = false;
							StartCoroutine (roar ());
							temp = 0;
						}
						anim.Play ("idle");
					} else {
						anim.Play ("roar");
					}
					break;

				// NADA (after a wait in water, esperaEnAgua) moves on to the next point as CAMINA does.
				case ("NADA"):
				case ("CAMINA"):
					// se decidio que la animacion y la velocidad no sea aleatoria
					anim.Play ("walk");
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (proximoPunto.transform.position - transform.position), 1 * Time.deltaTime);
					controller.Move (up * -gravity * Time.deltaTime);
					controller.Move (forward * 0.7f * Time.deltaTime);
					break;
				case ("MIRA"):
					break;
				}
				break;
	
			case ("ESCAPA"):
				anim.Play ("run");
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (proximoPunto.transform.position - transform.position), 1 * Time.deltaTime);
				controller.Move (up * -gravity * Time.deltaTime);
				controller.Move (forward * 2 * Time.deltaTime);
				break;

			case ("ATACA"):
				switch (subEstado) {
				case ("CAMINA"):
					
					anim.Play ("run");
					proximoPunto = jugador;
					canvasMuerteJugador.cartelAtacando = true;
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (proximoPunto.transform.position - transform.position), 1 * Time.deltaTime);
					controller.Move (up * -gravity * Time.deltaTime);
					controller.Move (forward * 2 * Time.deltaTime);
					break;
				case("MUERDE"):
					// muerdeUnaVez makes the bite run once, and matarJugador flags the loss 2 s
					// later. Bullets are ignored while subEstado is MUERDE.
					if (muerdeUnaVez != true) {
						StartCoroutine (matarJugador ());
						canvasMuerteJugador.cartelMuriendo = true;
						muerdeUnaVez = true;
						anim.Play ("jumpAttack");
					}
					break;
				}
				
				break;
			}
			
		} else {
			// Plays the death clip once, and detenerAnim stops the Animation 2.5 s later.
			if (!unaVez) {
				anim.Play ("death");
				StartCoroutine (detenerAnim ());
				unaVez = true;
				
			}
		}
	}

	// DETECCION DE DISPARO
	void OnTriggerEnter (Collider collisionInfo)
	{
		// habDeteccion drops for 0.3 s (see habilitar), so overlapping bullet triggers count as
		// one hit. Example: with cantVida 3 and restaBala 1, the animal dies on the third hit, and
		// the first two hits switch it to a charge at the player.
		if (collisionInfo.gameObject.tag == "balaJugador" && estado != "MURIO" && subEstado != "MUERDE" && habDeteccion == true) {
			habDeteccion = false;
			StartCoroutine (habilitar ());
			cantVida -= restaBala;
			if (cantVida <= 0) {
				estado = "MURIO";
				vidasYpuntos.cantPresasAtrapadas ++;
				GetComponent<AudioSource> ().PlayOneShot (aullido, 1f);
			} else {
				estado = "ATACA";
				subEstado = "CAMINA";
				GetComponent<AudioSource> ().PlayOneShot (aullido, 1f);
			}
		}
		// SI ESTA EN ESPERA SE AVENTURA DE UN PUNTO A OTRO
		if (estado == "ESPERA") {
			// espera remembers the last point reached, so re-entering that trigger does not
			// restart the wait. Point 1 sets the next target at once, while points 2 and 3 set it
			// in esperarEir after the wait.
			if ((collisionInfo.gameObject.name == "puntoEspera1") && espera != 1) {
				espera = 1;
				proximoPunto = puntoEspera2;
				estado = "ESPERA";
				subEstado = "QUIETO";
				StartCoroutine (esperarEir (1));
			}
			if ((collisionInfo.gameObject.name == "puntoEspera2") && espera != 2) {
				// The howl sound plays on arrival only when quietoValue is 3.
				if (quietoValue == 3)
					GetComponent<AudioSource> ().PlayOneShot (aullido, 1f);
				espera = 2;
				estado = "ESPERA";
				subEstado = "QUIETO";
				StartCoroutine (esperarEir (2));
			}
			if (collisionInfo.gameObject.name == "puntoEspera3" && espera != 3) {
				if (quietoValue == 3)
					GetComponent<AudioSource> ().PlayOneShot (aullido, 1f);
				espera = 3;
				estado = "ESPERA";
				subEstado = "QUIETO";
				StartCoroutine (esperarEir (3));
			}
		}
					
		if (collisionInfo.gameObject.name == "puntoAtaque1") {
			proximoPunto = puntoAtaque2;
		}
		if (collisionInfo.gameObject.name == "puntoAtaque2") {
			proximoPunto = puntoAtaque3;
		}
		if (collisionInfo.gameObject.name == "puntoAtaque3" && estado != "MURIO") {
			proximoPunto = jugador;
		}
		// Touching the object named JUGADOR in any state but MURIO turns the animal to a bite.
		if ((collisionInfo.gameObject.name == "JUGADOR") && estado != "MURIO") {
			GetComponent<AudioSource> ().PlayOneShot (aullido, 1f);
			estado = "ATACA";
			subEstado = "MUERDE";
		}
	}

	public virtual IEnumerator hacerRuido (){
		float tiempo;
		// Re-arms habilitoProximo after 15 to 25 seconds, so Update keeps at most one such wait
		// running.
		tiempo = 15 + 10*Random.value;
		yield return new WaitForSeconds (tiempo);
		habilitoProximo = true;
	}

	// Codigo que mata al jugador
	public virtual IEnumerator matarJugador (){
		yield return new WaitForSeconds (2f);
		vidasYpuntos.perdioNivel = true;
	}

	// Espera espera
	public virtual IEnumerator esperarEir (int value)
	{
		// Point 1 waits esperaEnPunto1, and points 2 and 3 both wait esperaEnPunto2. Point 2 then
		// targets puntoEspera3, and point 3 loops back to puntoEspera1.
		if (value == 1){
			yield return new WaitForSeconds (esperaEnPunto1);
		}
		if (value == 2) {
			yield return new WaitForSeconds (esperaEnPunto2);

			proximoPunto = puntoEspera3;
		}
		if (value == 3) {
			yield return new WaitForSeconds (esperaEnPunto2);
			proximoPunto = puntoEspera1;
		}


		// Walking resumes only if no shot, attack or escape changed the state during the wait.
		if (estado != "ESCAPA" && estado != "MURIO" && estado != "ATACA") {
			if (esperaEnAgua) {
				estado = "ESPERA";
				subEstado = "NADA";
			} else {
				estado = "ESPERA";
				subEstado = "CAMINA";
			}
		}
	}

	public virtual IEnumerator gritoPatoEn (float value){
		yield return new WaitForSeconds (value);
		// Skipped if the animal died during the delay.
		if (estado != "MURIO")
			GetComponent<AudioSource> ().PlayOneShot (aullido, 1f);
	}

	public virtual IEnumerator habilitar (){
		yield return new WaitForSeconds (0.3f);
		habDeteccion = true;
	}


	public virtual IEnumerator detenerAnim(){
		yield return new WaitForSeconds (2.5f);
		anim.Stop();
	}
	public virtual IEnumerator roar(){
		vuelvoAnormal = false;
		GetComponent<AudioSource> ().PlayOneShot (aullido, 1f);
		yield return new WaitForSeconds (1.6f);
		vuelvoAnormal = true;
	}
}
