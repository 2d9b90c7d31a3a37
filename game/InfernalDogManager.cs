/*
 * Drives an enemy that moves with a CharacterController through a state machine keyed by strings.
 * In "ESPERA" it patrols between three wait points, in "ATACA" it runs at the player object, in
 * "ESCAPA" it runs toward proximoPunto, and in "MURIO" it plays a death animation once. Update
 * checks the shared time limit and then calls decidirEstado every frame. OnTriggerEnter advances
 * waypoints, applies bullet damage and starts the bite when the enemy touches an object named
 * "JUGADOR". Coroutines supply every delay: pauses at wait points, the wait before the level is
 * lost, a hit cooldown and a random noise timer.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class InfernalDogManager : MonoBehaviour {

	public bool lala = true;
	
	[Tooltip("para cuando quiero que el lobo solo pase volando por la escena")]
	[Header("===> SETEO DEL OBJETO")]

	public bool atacaDirecto;
    public float cantidadVida;

    [Tooltip("para que no ataque cuando se termine el tiempo")]
	public bool atacarAlTerminarTiempo;
	public bool siMeMataPierde;
	[Tooltip("cuando llega al final del circulo de espera que escape automatico")]
	public bool escaparEnPunto3;

	[Tooltip("tiempo de espera en punto1")]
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

	public Animator anim;

	public GameObject proximoPunto;
	public GameObject puntoEspera1;
	public GameObject puntoEspera2;
	public GameObject puntoEspera3;
	public GameObject puntoAtaque1;
	public GameObject puntoAtaque2;
	public GameObject puntoAtaque3;

	public float restaBala;

	// character controller

	[Header("=== character controller")]
	public float gravity = 1.0f;
	public float walkSpeed ;
	public CharacterController charCont;
	public GameObject jugador;
	public int proxPunto;

	public AudioClip aullido;
	public AudioClip grunido;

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

	public bool habSegundos;

	/// <summary>
	/// Picks the starting route. With atacaDirecto the enemy attacks at once and growls; otherwise
	/// it walks toward puntoEspera1. The howl plays in both cases. habilitoProximo starts true, so
	/// the first noise timer begins on the first Update.
	/// </summary>
	void Start () {
		habSegundos = true;

		randomValue = Random.value;

		jugador = GameObject.Find("Player");

		habilitoProximo = true;

		if (!atacaDirecto) {
			estado = "ESPERA";
			subEstado = "CAMINA";
			proximoPunto = puntoEspera1;
		} else {
			estado = "ATACA";
			subEstado = "CAMINA";
			proximoPunto = puntoAtaque1;
			GetComponent<AudioSource>().PlayOneShot(grunido, 1);

		}

		GetComponent<AudioSource>().PlayOneShot(aullido, 1);
	}
	
	void Update () {


		// When the shared time runs out, or escapar is set, and atacarAlTerminarTiempo is on, the
		// enemy switches to attack. unaVez3 lets this run only once, so the delayed howl and the
		// growl are not restarted on every later frame.
		if (vidasYpuntos.tiempoHastaPerder <= 0 || escapar == true) {
			if (unaVez3 == false && atacarAlTerminarTiempo && estado != "MURIO") {
				unaVez3 = true;
				StartCoroutine (gritoPatoEn(0.5f));

				estado = "ATACA";
				subEstado = "CAMINA";
				GetComponent<AudioSource>().PlayOneShot(grunido, 1);
				
				proximoPunto = puntoAtaque1;
			}
		}

		decidirEstado();


		// habilitoProximo lets only one hacerRuido timer run at a time; the coroutine sets it back
		// after 15 to 25 seconds.
		if (cadaTantoRuido == true) {
			if (habilitoProximo == true) {
				habilitoProximo = false;
				StartCoroutine(hacerRuido());
			}
		}
	}

	/// <summary>
	/// Applies the current estado and subEstado each frame. It sets the animator bools, turns a
	/// Time.deltaTime fraction of the way toward proximoPunto, and moves with two Move calls: one
	/// down by gravity and one forward. Walking is 0.7 units per second and running is 2.
	/// </summary>
	public void decidirEstado () {


		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		Vector3 forward = transform.TransformDirection(Vector3.forward);

		Vector3 right = transform.TransformDirection(Vector3.right);
		Vector3 up = transform.TransformDirection(Vector3.up);
		
		if (estado != "MURIO") {
			switch(estado) {
		case "ESPERA":
			switch(subEstado) {
			case "QUIETO":
				anim.SetBool ("correr", false);
				anim.SetBool ("caminar", false);
				break;
				
			case "CAMINA":
				anim.SetBool ("caminar", true);
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(proximoPunto.transform.position - transform.position), 1 * Time.deltaTime);
				
				
				// Gravity is a separate Move along the enemy's own down axis, at gravity units per
				// second.
				controller.Move(up* -gravity*  Time.deltaTime);
				controller.Move(forward*  0.7f *  Time.deltaTime);
				break;
				
			default:
				
				break;
			}
			break;

		case "ESCAPA":
			anim.SetBool ("caminar", false);
			anim.SetBool("correr", true);
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(proximoPunto.transform.position - transform.position), 1 * Time.deltaTime);
			
			
			controller.Move(up* -gravity*  Time.deltaTime);
			controller.Move(forward*  2 *  Time.deltaTime);
			break;
			
		case "ATACA":
			
			switch(subEstado) {
			case "CAMINA":
					
				// The static cartelAtacando flag is raised on every frame of the chase.
				// proximoPunto is reset to the player each frame, so in this sub-state the target
				// set by OnTriggerEnter is replaced on the next frame.
				canvasMuerteJugador.cartelAtacando = true;
				
				anim.SetBool ("caminar", false);
				anim.SetBool("correr", true);
				proximoPunto = jugador;
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(proximoPunto.transform.position - transform.position), 1 * Time.deltaTime);
				
				
				controller.Move(up* -gravity*  Time.deltaTime);
				controller.Move(forward*  2 *  Time.deltaTime);
				break;
				
			case "MUERDE":
				anim.SetBool ("caminar", false);
				anim.SetBool("correr", true);
				
				// muerdeUnaVez lets the bite setup run only once: it starts matarJugador, plays
				// the bite sound through the Canvas unless canvasFades says it already played,
				// raises cartelMuriendo, fires "ataca3" and growls.
				if (muerdeUnaVez == false) {
					StartCoroutine(matarJugador() );
					
					if(!canvasFades.isMuerdeSoundPlayed){
						GameObject.Find("Canvas").GetComponent<canvasFades>().MakeMuerdeSound();
					}
					
					muerdeUnaVez = true;
					canvasMuerteJugador.cartelMuriendo = true;
					
					anim.SetTrigger("ataca3");
					
					GetComponent<AudioSource>().PlayOneShot(grunido, 1);
				}
				
				break;
			}
			break;
		}
	}else {
			// A dead enemy no longer moves; unaVez keeps the "muere" trigger from firing on every
			// frame.
			if (!unaVez) {
				anim.SetTrigger("muere");
				unaVez = true;
			}
		}
	}
	
	void OnTriggerEnter (Collider collisionInfo) {

		if(collisionInfo.gameObject.tag == "balaJugador") {

			// Hits count only while the enemy is alive, not biting, and at most once per 0.3 s,
			// since habilitar sets habSegundos back. Example: with cantidadVida 10 and restaBala
			// 4, health goes to 6, then 2, then -2. The third hit kills it and adds one to
			// cantPresasAtrapadas.
			if (estado != "MURIO" && subEstado != "MUERDE" && habSegundos == true) {

				habSegundos = false;
				StartCoroutine (habilitar());
				cantidadVida -= restaBala;
				Debug.Log("detecte bala de jugador");
				GetComponent<AudioSource>().PlayOneShot(grunido, 1);

				anim.SetTrigger("recibeImpacto");


				if (cantidadVida <= 0) {
					estado = "MURIO";
					vidasYpuntos.cantPresasAtrapadas++;
				} else {
					// Any hit the enemy survives turns it to attack, even from the wait patrol.
					estado = "ATACA";
					subEstado = "CAMINA";
				}
			}
		}

		// espera holds the last wait point reached, so entering the same trigger again does not
		// restart its pause. Each point sets QUIETO and starts esperarEir with that point's
		// number.
		if (estado == "ESPERA") {
			if (collisionInfo.gameObject.name == "puntoEspera1" && espera !=1) {
				espera = 1;
				proximoPunto = puntoEspera2;
				estado = "ESPERA";
				subEstado = "QUIETO";
				
				StartCoroutine(esperarEir(1));
			}
			
			if (collisionInfo.gameObject.name == "puntoEspera2" && espera !=2) {

				// At points 2 and 3 the howl plays only when quietoValue is 3.
				if (quietoValue == 3) GetComponent<AudioSource>().PlayOneShot(aullido, 1);

				espera = 2;
				

				estado = "ESPERA";
				subEstado = "QUIETO";
				
				StartCoroutine(esperarEir(2));
			}
			
			if(collisionInfo.gameObject.name == "puntoEspera3" && espera !=3) {

				if (quietoValue == 3) GetComponent<AudioSource>().PlayOneShot(aullido, 1);

				espera = 3;
				estado = "ESPERA";
				subEstado = "QUIETO";
				
				StartCoroutine(esperarEir(3));
			}
		}


		// Attack waypoints chain from 1 to 2 to 3 and then to the player.
		if (estado == "ATACA") {
			if (collisionInfo.gameObject.name == "puntoAtaque1") {
				proximoPunto = puntoAtaque2;		
			}
			
			if (collisionInfo.gameObject.name == "puntoAtaque2") {
				proximoPunto = puntoAtaque3;		
			}
			
			if (collisionInfo.gameObject.name == "puntoAtaque3" && estado != "MURIO") {
				proximoPunto = jugador;
			}
		}


		// Touching the object named "JUGADOR" starts the bite from any state except dead.
		if (collisionInfo.gameObject.name == "JUGADOR" && estado != "MURIO") {
			estado = "ATACA";
			subEstado = "MUERDE";
		}
	}

	public IEnumerator hacerRuido() {
		float tiempo;

		// Random.value lies between 0 and 1, so the wait is 15 to 25 seconds; for example, 0.5
		// gives 20 s.
		tiempo = 15 + 10 * Random.value;
		yield return new WaitForSeconds(tiempo);

		habilitoProximo = true;
	}

	/// <summary>
	/// The level is marked lost two seconds after the bite begins, after the attack animation and
	/// sound have started.
	/// </summary>
	public IEnumerator matarJugador() {
		yield return new WaitForSeconds(2.0f);
		
		vidasYpuntos.perdioNivel = true;
	}

	/// <summary>
	/// After the pause the patrol resumes toward the next point: point 1 already set puntoEspera2,
	/// point 2 leads to 3, and point 3 leads back to 1. Point 3 waits esperaEnPunto2. The patrol
	/// does not resume if the enemy has escaped, died or begun attacking in the meantime.
	/// </summary>
	public IEnumerator esperarEir(int value) {
		if (value == 1) {
					yield return new WaitForSeconds(esperaEnPunto1);
				}
				
				if (value == 2) {
					yield return new WaitForSeconds(esperaEnPunto2);
					proximoPunto = puntoEspera3;
				}
				
				if(value == 3) {
					yield return new WaitForSeconds(esperaEnPunto2);
					proximoPunto = puntoEspera1;
				}
				if (estado != "ESCAPA" && estado != "MURIO" && estado != "ATACA") {
					estado = "ESPERA";	
					subEstado = "CAMINA";
				}
	}

	/// <summary>
	/// A delayed howl that is skipped if the enemy died during the wait.
	/// </summary>
	public IEnumerator gritoPatoEn(float value) {
		yield return new WaitForSeconds(value);
		if(estado!="MURIO")GetComponent<AudioSource>().PlayOneShot(aullido, 1);
	}


	/// <summary>
	/// Ends the 0.3 s hit cooldown set in OnTriggerEnter.
	/// </summary>
	public IEnumerator habilitar() {

		yield return new WaitForSeconds(0.3f );
		habSegundos = true;
	}
}
