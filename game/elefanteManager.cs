/*
 * Moves one animal enemy through a state machine held in the strings estado and subEstado;
 * decidirEstado reads them every frame to choose the animation and steer the CharacterController
 * toward proximoPunto. OnTriggerEnter changes those fields: it counts bullet hits, advances the
 * waiting circuit and starts the bite when the player is touched. Coroutines make the delayed
 * changes, and level-wide results go through static fields on vidasYpuntos and
 * canvasMuerteJugador.
 */
using UnityEngine;
using System.Collections;

public class elefanteManager : MonoBehaviour {
	public bool lala=true;
	[Header("===> SETEO DEL OBJETO")]
	[Tooltip("para cuando quiero que el lobo solo pase volando por la escena")]
	public bool atacaDirecto;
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
	[Header("=== character controller")]
	public float gravity=1;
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

	// Use this for initialization
	void Start () {
		randomValue=Random.value;
		habDeteccion=true;
		jugador=GameObject.Find("Player");
		habilitoProximo=true;
		// Without atacaDirecto the animal starts on the waiting circuit at puntoEspera1; with it,
		// it heads down the attack points.
		if(atacaDirecto==false){
			estado="ESPERA";
			subEstado="CAMINA";
			proximoPunto=puntoEspera1;
		}else{
			estado="ATACA";
			subEstado="CAMINA";
			proximoPunto=puntoAtaque1;
		}
		if(hacerRuidoInicial==true){
			GetComponent<AudioSource>().PlayOneShot(aullido,1);
		}//end ruidoInicial
	}//mnd
	
	// Update is called once per frame
	void Update (){
	// When the level timer reaches zero or escapar is set, and atacarAlTerminarTiempo is on, a
	// living animal switches to the attack path once, guarded by unaVez3, and howls half a second
	// later.
	if(vidasYpuntos.tiempoHastaPerder<=0||escapar==true){
		if(unaVez3==false&&atacarAlTerminarTiempo&&estado!="MURIO"){
			unaVez3=true;
			StartCoroutine(gritoPatoEn(0.5f));
			estado="ATACA";
			subEstado="CAMINA";
			proximoPunto=puntoAtaque1;
		}}
	decidirEstado();
	if(cadaTantoRuido==true){
		// habilitoProximo is cleared here and set again by hacerRuido after its delay, so only one
		// timer is pending at a time.
		if(habilitoProximo==true){
			habilitoProximo=false;
			StartCoroutine(hacerRuido());
		}//end hab
	}//end arante
	}//end update

	void decidirEstado(){
	CharacterController charContEle = GetComponent<CharacterController>();
	Vector3 forward = transform.TransformDirection(Vector3.forward);
	Vector3 right = transform.TransformDirection(Vector3.right);
	Vector3 up = transform.TransformDirection(Vector3.up);
	// Once MURIO, no movement branch runs; the death animation starts once and detenerAnim stops
	// it 2.5 s later.
	if(estado!="MURIO"){
	switch(estado){
	case "ESPERA":
	switch(subEstado){
	case "QUIETO":
		if(esperaComiendo==false){
			anim.Play("idleLookAround");
		}else{
			anim.Play("idleEat");
		}
	break;
	
	// NADA (after a wait in water, esperaEnAgua) moves on to the next point as CAMINA does.
	case "NADA":
	case "CAMINA":
		anim.Play("walk");
		// With t = Time.deltaTime the turn covers only part of the remaining angle each frame,
		// about 1.7% at 60 fps. Forward speed is 0.7 units/s here against 2 when escaping or
		// charging, and gravity is a separate downward Move.
		transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(proximoPunto.transform.position-transform.position),1*Time.deltaTime);
		charContEle.Move(up*-gravity*Time.deltaTime);
		charContEle.Move(forward*0.7f*Time.deltaTime);
	break;}//end sub
	break;
	
	case "ESCAPA":
		anim.Play("amble");
		transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(proximoPunto.transform.position-transform.position),1*Time.deltaTime);
		charContEle.Move(up*-gravity*Time.deltaTime);
		charContEle.Move(forward*2*Time.deltaTime);
	break;
	
	case "ATACA":
	switch(subEstado){
	case "CAMINA":
		canvasMuerteJugador.cartelAtacando=true;
		anim.Play("ambleTuskAttack");
		// Retargets the player every frame while charging.
		proximoPunto=jugador;
		transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(proximoPunto.transform.position-transform.position),1*Time.deltaTime);
		charContEle.Move(up*-gravity*Time.deltaTime);
		charContEle.Move(forward*2*Time.deltaTime);
	break;
	
	case "MUERDE":
		// muerdeUnaVez makes the bite happen once: the dying banner, the combo animation and
		// matarJugador, which sets perdioNivel after 2 s.
		if(muerdeUnaVez==false){
			canvasMuerteJugador.cartelMuriendo=true;
			StartCoroutine(matarJugador());
			muerdeUnaVez=true;
			anim.Play("TuskComboAttack");
		}//end una
	break;}//end sub
	break;}//end sw
	}else{
	if(!unaVez){
		anim.Play("death");
		StartCoroutine(detenerAnim());
		unaVez=true;
	}//end una
	}//end if murio	
	}//end FUN

	void OnTriggerEnter(Collider  collisionInfo){
		// A hit counts only while alive, not biting, and outside the 0.3 s lockout that habilitar
		// clears. Example: cantVida 3 and restaBala 1 give two hits that switch to ATACA and a
		// third that sets MURIO and adds one catch.
		if(collisionInfo.gameObject.tag=="balaJugador"&&estado!="MURIO"&&subEstado!="MUERDE"&&habDeteccion==true){
		habDeteccion=false;
		StartCoroutine(habilitar());
		cantVida-=restaBala;
		if(cantVida>0){
			estado="ATACA";
			subEstado="CAMINA";
			GetComponent<AudioSource>().PlayOneShot(aullido,1);
		}else{
			estado="MURIO";
			vidasYpuntos.cantPresasAtrapadas+=1;
			GetComponent<AudioSource>().PlayOneShot(aullido,1);
		}}

		// espera keeps the last waiting point reached, so entering the same point again does not
		// restart its wait.
		if(estado=="ESPERA"){
			if(collisionInfo.gameObject.name=="puntoEspera1"){
				if(espera!=1){
					espera=1;
					proximoPunto=puntoEspera2;
					estado="ESPERA";
					subEstado="QUIETO";
					StartCoroutine(esperarEir(1));
				}
			}//end p1

			if(collisionInfo.gameObject.name=="puntoEspera2") {
				if(espera!=2) {
					// The howl plays only when quietoValue is 3; this class never changes
					// quietoValue.
					if(quietoValue==3){
						GetComponent<AudioSource>().PlayOneShot(aullido,1);
					}
					espera=2;
					estado="ESPERA";
					subEstado="QUIETO";
					StartCoroutine(esperarEir(2));
				}
			}//end p2
			
			if(collisionInfo.gameObject.name=="puntoEspera3") {
				if(espera!=3) {
					if(quietoValue==3){
						GetComponent<AudioSource>().PlayOneShot(aullido,1);
					}
					espera=3;
					estado="ESPERA";
					subEstado="QUIETO";
					StartCoroutine(esperarEir(3));
				}
			}//end p3
		}

		// Attack points chain 1 to 2 to 3, then to the player, in any estado.
		if(collisionInfo.gameObject.name=="puntoAtaque1"){
			proximoPunto=puntoAtaque2;
		}//end a1
		if(collisionInfo.gameObject.name=="puntoAtaque2"){
			proximoPunto=puntoAtaque3;
		}//end a2
		if(collisionInfo.gameObject.name=="puntoAtaque3"&&estado!="MURIO"){
			proximoPunto=jugador;
		}//end a3
		
		if(collisionInfo.gameObject.name=="JUGADOR"&&estado!="MURIO"){
			estado="ATACA";
			subEstado="MUERDE";
		}//end coque jugador
	}//end enter

	IEnumerator hacerRuido(){
		float tiempo;
		// Gives a delay from 15 to 25 s; for example, Random.value 0.4 gives 19 s.
		tiempo=(15+(10*Random.value));
		yield return new WaitForSeconds(tiempo);
		habilitoProximo=true;
	}//end hh

	IEnumerator matarJugador(){
		yield return new WaitForSeconds(2);
		vidasYpuntos.perdioNivel=true;
	}//end

	/// <summary>
	/// Waits at the point, then sets walking or swimming only if the animal is still waiting. Point
	/// 1's next target is set before the call, while points 2 and 3 set theirs after the wait, and
	/// both of those wait esperaEnPunto2.
	/// </summary>
	IEnumerator esperarEir(int value){
		if(value==1)yield return new WaitForSeconds(esperaEnPunto1);
		
		if(value==2){
			yield return new WaitForSeconds(esperaEnPunto2);
			proximoPunto=puntoEspera3;
		}

		if(value==3){
			yield return new WaitForSeconds(esperaEnPunto2);
			proximoPunto=puntoEspera1;
		}

		if(estado!="ESCAPA"&&estado!="MURIO"&&estado!="ATACA"){
			if(esperaEnAgua==true){
				estado="ESPERA";
				subEstado="NADA";
			}else{
				estado="ESPERA";
				subEstado="CAMINA";
			}
		}//end no escapa
	}//end esperarEir

	IEnumerator gritoPatoEn(float value){
		yield return new WaitForSeconds(value);
		if(estado!="MURIO"){
			GetComponent<AudioSource>().PlayOneShot(aullido,1);
		}//end murio	
	}//end pato

	IEnumerator habilitar(){
		yield return new WaitForSeconds(0.3f);
		habDeteccion=true;
	}//end habi

	IEnumerator detenerAnim(){
		yield return new WaitForSeconds(2.5f);
		anim.Stop();
	}//end anim
}//end class
