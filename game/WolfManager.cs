/*
 * Runs a wolf through a loop of three wait points and sends it charging at the player once time
 * runs out or escapar is set. On contact it bites, which loses the level. estado and subEstado
 * carry the state: Update may force an attack, decidirEstado animates and moves from them each
 * frame, and OnTriggerEnter plus the timed coroutines switch them. One bullet kills the wolf, and
 * siMeMataPierde decides whether that counts a prey or loses the level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WolfManager : MonoBehaviour {

	public bool lala = true;

	[Header ("===> SETEO DEL OBJETO")]
	// SETEADORES
	[Tooltip("para cuando quiero que el lobo solo pase volando por la escena")]
	public bool atacaDirecto;
	[Tooltip("para cuando quiero que el lobo espere acostado")]
	public bool esperaAcostado;
	[Tooltip("para que no ataque cuando se termine el tiempo")]
	public bool atacarAlTerminarTiempo;
	public bool siMeMataPierde;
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

	// Use this for initialization
	void Start () {
		randomValue = Random.value;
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
		// The howl always plays once at Start.
		GetComponent<AudioSource> ().PlayOneShot (aullido, 1f);
	}

	// Update is called once per frame
	void Update () {
		// Runs once (unaVez3) and only with atacarAlTerminarTiempo. A wolf that is already biting
		// is put back into ATACA/CAMINA here, while muerdeUnaVez and a pending matarJugador stay
		// as they are.
		if ((vidasYpuntos.tiempoHastaPerder <= 0 || escapar) && !unaVez3 && atacarAlTerminarTiempo && estado != "MURIO") {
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
		// Slerp with t = deltaTime turns part of the way toward proximoPunto each frame. Gravity
		// is a constant downward push, and forward speed is 0.7 units per second walking and 2
		// running.
		CharacterController controller = (CharacterController)GetComponent (typeof(CharacterController));
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		Vector3 right = transform.TransformDirection(Vector3.right);
		Vector3 up = transform.TransformDirection(Vector3.up);
		if (estado != "MURIO") {
			switch (estado) {
			case ("ESPERA"):
				switch (subEstado) {
				case ("QUIETO"):
					// quietoValue 1, 2 or 3 picks idle, eat or howl, and any other value starts no
					// new clip.
					if (esperaAcostado == false){
						switch (quietoValue) {
						case (1):
							anim.Play ("idle");
							break;
						case(2):
							anim.Play("eat");
							break;
						case(3):
							anim.Play("howl");
							break;
						}
					}
					else{
						anim.Play("idle2");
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
					// This is raised, and proximoPunto is reset to jugador, on every frame of the
					// charge, so attack-point targets set by OnTriggerEnter are overwritten here.
					canvasMuerteJugador.cartelAtacando = true;
					anim.Play ("run");
					proximoPunto = jugador;
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (proximoPunto.transform.position - transform.position), 1 * Time.deltaTime);
					controller.Move (up * -gravity * Time.deltaTime);
					controller.Move (forward * 2 * Time.deltaTime);
					break;
				case("MUERDE"):
					// muerdeUnaVez limits the bite to one pass: the attack clip, the dying flag,
					// and matarJugador, which loses the level 2 s later.
					if (muerdeUnaVez != true) {
						canvasMuerteJugador.cartelMuriendo = true;
						StartCoroutine (matarJugador ());
						muerdeUnaVez = true;
						anim.Play ("attack1");
					}
					break;
				}
				
				break;
			}
			
		} else {
			if (!unaVez) {
				anim.Play ("death");
				unaVez = true;
			}
		}
	}

	// DETECCION DE DISPARO
	void OnTriggerEnter (Collider collisionInfo)
	{
		// There is no health: any bullet kills unless the wolf is already dead or biting. estado
		// becomes MURIO before the ESPERA block below, so a dying wolf ignores wait points.
		if (collisionInfo.gameObject.tag == "balaJugador" && estado != "MURIO" && subEstado != "MUERDE") {
			estado = "MURIO";
			if (siMeMataPierde) {
				vidasYpuntos.perdioNivel = true;
			} else {
				vidasYpuntos.cantPresasAtrapadas ++;

			}

		}
		// SI ESTA EN ESPERA SE AVENTURA DE UN PUNTO A OTRO
		if (estado == "ESPERA") {
			// espera blocks repeat triggers of the point just reached. Example: entering
			// puntoEspera2 sets espera to 2 and idles for esperaEnPunto2 seconds, after which
			// esperarEir targets puntoEspera3.
			if ((collisionInfo.gameObject.name == "puntoEspera1") && espera != 1) {
				espera = 1;
				proximoPunto = puntoEspera2;
				estado = "ESPERA";
				subEstado = "QUIETO";
				StartCoroutine (esperarEir (1));
			}
			if ((collisionInfo.gameObject.name == "puntoEspera2") && espera != 2) {
				// The howl sound only goes with the howl clip, which is quietoValue 3.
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
		// Reaching the object named JUGADOR in any live state, waiting included, starts the bite.
		if ((collisionInfo.gameObject.name == "JUGADOR") && estado != "MURIO") {
			estado = "ATACA";
			subEstado = "MUERDE";
		}
	}

	public virtual IEnumerator hacerRuido (){
		float tiempo;
		// Waits 15 to 25 seconds before re-arming habilitoProximo for Update.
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
		if (value == 1){
			yield return new WaitForSeconds (esperaEnPunto1);
		}
		if (value == 2) {
			yield return new WaitForSeconds (esperaEnPunto2);

			proximoPunto = puntoEspera3;
		}
		if (value == 3) {
			// Point 3 also waits esperaEnPunto2, then loops back to puntoEspera1.
			yield return new WaitForSeconds (esperaEnPunto2);
			proximoPunto = puntoEspera1;
		}


		// Walking, or NADA in water, resumes only if no shot, attack or escape changed the state
		// during the wait.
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
		if (estado != "MURIO")
			GetComponent<AudioSource> ().PlayOneShot (aullido, 1f);
	}
}
