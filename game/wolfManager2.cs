// este script se encarga de toda la gestion del lobo.

using System.Collections;
using UnityEngine;
[System.Serializable]
public class wolfManager2 : MonoBehaviour
{
	public bool lala = true;
	
	[Header("===> SETEO DEL OBJETO")] 
	
	[Tooltip("para cuando quiero que el lobo solo pase volando por la escena")]
	public bool atacaDirecto;
	
	/// <summary>
	/// Hit points; each accepted player-bullet hit subtracts restaBala, and reaching zero or below
	/// sets estado to MURIO.
	/// </summary>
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
	//posibilidades
	
	public bool cadaTantoRuido;
	public float TiempoHastaAullar; //el tiempo hasta que el lobo aulla
	public float tiempPrimerAullido;
	
	//---------------------------------------------------------------------
	//-------------- variables internas ----------------
	[Header("===>Variables internas")]
        public string estado;  //"ESPERA"  "ATACA" "ESCAPA" "MURIO"
	/// <summary>
	/// Meaning depends on estado: under ESPERA it picks QUIETO or CAMINA, under ATACA it picks
	/// CAMINA or MUERDE, and ESCAPA ignores it.
	/// </summary>
	public string subEstado; //"QUIETO"  "CAMINA"  "ESCAPA" "MUERDE"
	public Animator anim;
	/// <summary>
	/// Target the wolf turns toward while moving; waypoint triggers and the esperarEir coroutine
	/// advance it.
	/// </summary>
	public GameObject proximoPunto;
	public GameObject puntoEspera1;
	public GameObject puntoEspera2;
	public GameObject puntoEspera3;
	public GameObject puntoAtaque1;
	public GameObject puntoAtaque2;
	public GameObject puntoAtaque3;
	/// <summary>
	/// Seconds left until the next howl while standing QUIETO; it starts at tiempPrimerAullido and
	/// resets to TiempoHastaAullar after each howl.
	/// </summary>
	public float contador1;
	public float restaBala;
	
	//-------- character controller
	[Header("=== character controller")]
	public float gravity = 1.0F;
	public float walkSpeed;
	public CharacterController charCont; //char cointroler
	public GameObject jugador; //GameObject jugador
	
	
	public int proxPunto;
	
	public AudioClip aullido;
	public AudioClip grunido;
	
	public bool escapar;
	public bool matar;
	
	/// <summary>
	/// unaVez limits the death trigger to one call; unaVez3 lets the end-of-time attack start only
	/// once.
	/// </summary>
	public bool unaVez;   //muerte
	public bool unaVez2;
	public bool unaVez3;
	
	/// <summary>
	/// Last wait point reached, 1 to 3; it keeps a repeated entry into the same point from
	/// restarting its wait until another point is reached.
	/// </summary>
	public int espera;
	/// <summary>
	/// Cleared when hacerRuido starts and set again when it ends, so at most one runs at a time.
	/// </summary>
	public bool habilitoProximo;
	/// <summary>
	/// Makes the bite coroutine, attack trigger and growl fire once.
	/// </summary>
	public bool muerdeUnaVez;
	
	/// <summary>
	/// The howls at wait points 2 and 3 play only when this equals 3.
	/// </summary>
	public int quietoValue;
	
	public float randomValue;
	
	public float contador;
	/// <summary>
	/// Cleared on each bullet hit and restored by habilitar after 0.3 s, so hits within that window
	/// are ignored.
	/// </summary>
	public bool habSegundos;

	    void Start() //arranca la escena
	    {
			contador1 = tiempPrimerAullido;
			habSegundos = true;
			randomValue =  Random.value;
			// The charge targets the object named Player, while the bite starts on reaching a
			// collider named JUGADOR.
			jugador = GameObject.Find("Player");
			habilitoProximo = true;
			
			
			// With atacaDirecto unset, the wolf walks toward puntoEspera1 in ESPERA; otherwise it
			// starts attacking at puntoAtaque1 and growls at once.
			if(atacaDirecto == false) //si no hay ninguna habilitada se ejecuta la secuencia por default de wolf
			{
				estado = "ESPERA";
				subEstado = "CAMINA"; // camina o mira
				proximoPunto = puntoEspera1;
				
			}
			else
		    {
			estado = "ATACA";
			subEstado = "CAMINA"; // camina o mira
			proximoPunto = puntoAtaque1;
		        GetComponent<AudioSource>().PlayOneShot(grunido, 1F);
		    }
		
	    }
	
	
	    void Update()
	    {	
			
			
		// The nested if belongs to this condition: when the level timer runs out or escapar is
		// set, a living wolf with atacarAlTerminarTiempo switches to attacking once and howls half
		// a second later.
		if(vidasYpuntos.tiempoHastaPerder <= 0 || escapar)
			if(unaVez3 == false && atacarAlTerminarTiempo && estado != "MURIO")
			{
				unaVez3 = true;
				StartCoroutine(gritoPatoEn(0.5f)); //grito por                atacarAlTerminarTiempo
				estado = "ATACA";
				subEstado = "CAMINA";
				GetComponent<AudioSource>().PlayOneShot(grunido, 1F);
				proximoPunto = puntoAtaque1;
			}
		
		
		
	
		
		// Runs after any state switch above, so a new state moves the wolf in the same frame.
		decidirEstado();
		
		if(cadaTantoRuido && habilitoProximo == true)
		{
		habilitoProximo = false;
		StartCoroutine(hacerRuido());
		}
		
	}
	
	
	// ---> Cambio de estado <---
    	public virtual void decidirEstado(){
    		
				// This local shadows the charCont field, so movement uses this object's own
				// CharacterController.
				CharacterController charCont = (CharacterController)GetComponent(typeof(CharacterController));
				// These directions are taken before this frame's turn, so movement follows the
				// previous frame's facing.
				Vector3 forward = transform.TransformDirection(Vector3.forward);
				Vector3 right = transform.TransformDirection(Vector3.right);
				Vector3 up = transform.TransformDirection(Vector3.up);
	
	/* estado = ESPERA
	 * estados que toma como parametro se va a pasar dependiendo que marque checkBox. 
	 * 
	 * 
	sub-estados
	 * 	"QUIETO"  "CAMINA"  "ESCAPA"
	 * 
	 */
				if(estado != "MURIO")  //para chequear que no se mato y se va a la secuencia de muerte
				{
					switch (estado) //chequeo estado
					{
						case "ESPERA":       //se fija en que estado esta
						
							switch(subEstado)
							{
			    				case "QUIETO":
			    					anim.SetBool("correr", false);
					                anim.SetBool("caminar", false);
					                // Example: with TiempoHastaAullar 5, the wolf howls once
					                // contador1 drops below zero, then every 5 seconds while it
					                // stays QUIETO.
					                contador1 -= Time.deltaTime;
			    					if(contador1 < 0)
			    					{
			    						
			    						contador1 = TiempoHastaAullar;
			    						aullando();
			    					}
			    				
			    				break;
			    				
			    				case "CAMINA":
			    					
									anim.SetBool("caminar", true);
									// A Slerp factor of deltaTime turns a fraction of the
									// remaining angle each frame, easing the turn; the walk moves
									// 0.7 units per second forward plus a downward gravity step.
									transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (proximoPunto.transform.position - transform.position), 1 * Time.deltaTime);
					                charCont.Move(up * -gravity * Time.deltaTime);
					                charCont.Move(forward * 0.7f * Time.deltaTime);
					                
					                
			    				break;
			    				
			    				case "ESCAPA":
			    				
			    				break;
							}
						break;
			               
			            // Runs at 2 units per second toward whichever proximoPunto was last set.
			            case "ESCAPA":
			            	anim.SetBool("caminar", false);
					        anim.SetBool("correr", true);
					        transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (proximoPunto.transform.position - transform.position), 1 * Time.deltaTime);
					        charCont.Move(up * -gravity * Time.deltaTime);
					        charCont.Move(forward * 2 * Time.deltaTime);
			            break;
			            
			            case "ATACA":       //se fija en que estado esta
			            	
							switch(subEstado)
							{
			    				case "CAMINA":
			    					// Setting proximoPunto to jugador every frame sends the wolf
			    					// straight at the player; attack waypoints set in
			    					// OnTriggerEnter are replaced on the next frame.
			    					canvasMuerteJugador.cartelAtacando = true;
			    					anim.SetBool("caminar", false);
					        		anim.SetBool("correr", true);
									proximoPunto = jugador;
									transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (proximoPunto.transform.position - transform.position), 1 * Time.deltaTime);
					                charCont.Move(up * -gravity * Time.deltaTime);
					                charCont.Move(forward * 2 * Time.deltaTime);
			    				break;
			    				
			    				case "MUERDE":
			    					canvasMuerteJugador.cartelMuriendo = true;
			    					anim.SetBool("caminar", false);
					        		anim.SetBool("correr", true);
                            		// matarJugador sets perdioNivel 2 seconds later, and bullet
                            		// hits are ignored while subEstado is MUERDE, so they cannot
                            		// stop the bite.
                            		if(muerdeUnaVez == false)
                            		{
                            			StartCoroutine(matarJugador());
                            			muerdeUnaVez = true;
                            			anim.SetTrigger("attack");
                            			GetComponent<AudioSource>().PlayOneShot(grunido, 1F);
                            		}
			    				break;
							}
						break;
					}
				}
				else
				{
					// After this single death trigger, the wolf neither moves here nor reacts to
					// waypoint or player triggers.
					if(unaVez == false)
					{
						anim.SetTrigger("muere");
						unaVez = true;
					}
				}
				
    		

    	}

    	 void OnTriggerEnter(Collider collisionInfo) //para el evento de colisionar si es que hay tag que coincide
        {
        	//lo que esta aca adentro se ejecuta durante la colision.
        	
            if (collisionInfo.gameObject.tag == "balaJugador" && estado != "MURIO" && subEstado != "MUERDE" && habSegundos == true )
            {
            	// Closing habSegundos first makes overlapping bullet colliders within 0.3 s count
            	// as a single hit.
            	habSegundos = false;
            	StartCoroutine(habilitar());
            	
            	cantidadVida -= restaBala;
                GetComponent<AudioSource>().PlayOneShot(grunido, 1F);
                anim.SetTrigger("recibeImpacto");
                // Example: with cantidadVida 3 and restaBala 1, the third accepted hit sets MURIO
                // and counts one caught prey; earlier hits send the wolf charging.
                if (cantidadVida <= 0)
                {
                	estado = "MURIO";
                	vidasYpuntos.cantPresasAtrapadas++;
                }
                else
                {
                	estado = "ATACA";
                	subEstado = "CAMINA";
                }


            }

            //************** ESPERA   se fija que punto se colisiona

            if(estado == "ESPERA")
            {
            	// Point 1 sets the next target on arrival, while points 2 and 3 set it when their
            	// wait ends; espera keeps the point just handled from running again.
            	if(collisionInfo.gameObject.name == "puntoEspera1" && espera != 1 )
				{
					espera = 1;
					proximoPunto = puntoEspera2;
					estado = "ESPERA";
					subEstado = "QUIETO";
					StartCoroutine(esperarEir(1));
		    	}
		    	
		    	if(collisionInfo.gameObject.name == "puntoEspera2" && espera != 2 )
				{
			    	if(quietoValue == 3)
			    		GetComponent<AudioSource>().PlayOneShot(aullido, 1F);
			    	
			    	espera = 2;
					estado = "ESPERA";
					subEstado = "QUIETO";
				StartCoroutine(esperarEir(2));	
					
				}
				
				if(collisionInfo.gameObject.name == "puntoEspera3" && espera != 3 )
				{
					if(quietoValue == 3)
			    		GetComponent<AudioSource>().PlayOneShot(aullido, 1F);
			    	
			    	espera = 3;
					estado = "ESPERA";
					subEstado = "QUIETO";
					StartCoroutine(esperarEir(3));
				}
            	
            }
            
            
            //**************** ATACA se fija que punto se colisiona
            if(estado == "ATACA")
            {
            	if(collisionInfo.gameObject.name == "puntoAtaque1")
            		proximoPunto = puntoAtaque2;
            	
            	if(collisionInfo.gameObject.name == "puntoAtaque2")
            		proximoPunto = puntoAtaque3;
            	
            	if(collisionInfo.gameObject.name == "puntoAtaque3" && estado != "MURIO")
            		proximoPunto = jugador;
				
            }
            
            
            
            
            //************** AL LLEGAR AL PLAYER   ------     MUERDE
           if(collisionInfo.gameObject.name == "JUGADOR" && estado != "MURIO")  // cuando llega al player
	    	{
	    		// Reaching the JUGADOR collider switches to biting from any living state,
	    		// including ESPERA and ESCAPA.
	    		estado = "ATACA";
	    		subEstado = "MUERDE";
	    	}
	    	
	        }
	
	    
	    //****************   COROUTINES  *************
	    public virtual IEnumerator hacerRuido()
	    {	
	    	
	    	float tiempo = new float();
	    	
	    	// A random wait of 15 to 25 seconds; Random.value 0.5 gives 20 seconds before
	    	// habilitoProximo reopens.
	    	tiempo = 15 + (10 * Random.value);
	    	
	    	yield return new WaitForSeconds(tiempo);
	    	if(estado != "MURIO"){
	    	}
	    	
            habilitoProximo = true;
	    }
	    
	    public virtual IEnumerator matarJugador()
	    {	
	    	
	    	yield return new WaitForSeconds(2);
	    	// The level is lost here without rechecking the wolf's state after the delay.
	    	vidasYpuntos.perdioNivel = true;
	    	
	    }
	    
	    public virtual IEnumerator esperarEir(int value)    // value indica que punto para estados secuenciales
	    {
	    	if(value == 1)     // si esta en el punto1 espero time
	    	{
	    		yield return new WaitForSeconds(esperaEnPunto1);  //tiempo de espera en punto 1
	    	}
	    	
	    	if(value == 2)
	    	{
	    		yield return new WaitForSeconds(esperaEnPunto2);	
	    		
	    		proximoPunto = puntoEspera3;
	    		
	    	}
	    	
	    	if(value == 3)
	    	{
	    		// Point 3 also waits esperaEnPunto2, then loops the patrol back to puntoEspera1.
	    		yield return new WaitForSeconds(esperaEnPunto2);
	    		
	    		proximoPunto = puntoEspera1;
	    	}
	    	
	    	// A wolf that fled, died or started attacking during the wait keeps that state.
	    	if (estado != "ESCAPA" && estado != "MURIO" && estado != "ATACA")
	    	{
	    		 estado = "ESPERA";
				 subEstado = "CAMINA";
	    	}
	    	
	    	
	    }
	    
	    public virtual IEnumerator gritoPatoEn(float value)
	    {
	    	
	    	yield return new WaitForSeconds(value);
	    	
	    	
	    	// The howl is skipped if the wolf died during the delay.
	    	if (estado != "MURIO")
	    		GetComponent<AudioSource>().PlayOneShot(aullido, 1F);
	    	
	    }
	    
	    public virtual IEnumerator habilitar()
	    {
	    	

	    	yield return new WaitForSeconds(0.3f);  //tiempo de espera
	    	
	    	habSegundos = true;
	    	
	    	
	    }
	//-----------------------------------
	//*************   LUCES, SONIDOS Y DEMAS   **********
	public virtual void aullando() 
	{
			anim.SetTrigger("aullar");
		    GetComponent<AudioSource>().PlayOneShot(aullido, 1F);
	}
	
	
	    
	    
}
