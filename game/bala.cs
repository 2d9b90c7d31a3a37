/*
 * Moves a bullet forward every frame and runs the slow-motion shot. A slow bullet travels at 5
 * units per second instead of 300 and repeats a flying sound. It also slows global time and raises
 * static slow-shot flags on the animal managers. When it touches a "presa" collider, it stops,
 * spawns blood and forces those animals to die. A coroutine later restores time scale, the flags
 * and the button bar, then destroys the bullet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class bala : MonoBehaviour
{
	public float valorSlowmotion;
	public float velocidad;
	public bool soyBalaSlow;
	public bool balaParaPresaLejos;
	public GameObject chispazo;
	public GameObject sangre;
	public float contador;
	public AudioClip ruidoDisparoSlow;
	public AudioClip ruidoImpacto;
	public AudioClip ruidoVolando;
	public bool unaVez;
	public bool avanzar;
	[NonSerialized]
	
	public static bool leDiApresa;
	public AudioSource audio1;
	public float contadorSonido;
	[NonSerialized]
	
	public static bool destruirBalaYa;
	public bool sonidoHabilitado;
	
	public virtual  void  Start ()
	{
		// Sound is enabled only when fxSound is "SI" and musica is not "NO"; the musica check runs
		// last, so it overrides.
		sonidoHabilitado = false;
		if (PlayerPrefs.GetString("fxSound") == "SI")
			sonidoHabilitado = true;
		if (PlayerPrefs.GetString("musica") == "NO")
			sonidoHabilitado = false;
		sangradorBalaSlow.destruirYsangrar = false;
		destruirBalaYa = false;
		// Starting at 0.35 makes the first flying sound play after 0.05 seconds instead of a full
		// 0.4.
		contadorSonido = 0.35f;
		leDiApresa = false;
		avanzar = true;
		unaVez = true;
		if (soyBalaSlow == true)
			JUGADORmanager.ocultarBotonera = true;
	}
	
	// Update is called once per frame
	public virtual  void  Update ()
	{
		// This static flag is cleared again in the Start of each new bullet, so raising it only
		// removes bullets already alive.
		if (destruirBalaYa == true)
			Destroy(gameObject);
		if (avanzar == true)
			if (soyBalaSlow == false)
				transform.Translate(0, 0, 300 * Time.deltaTime);
			else
			{
				transform.Translate(0, 0, 5 * Time.deltaTime);
				contadorSonido += Time.deltaTime;
				
				if (contadorSonido >= 0.4f)
				{
					contadorSonido = 0;
					if (sonidoHabilitado)
						GetComponent<AudioSource>().PlayOneShot(ruidoVolando, 1);
				}
			}
				
		contador += Time.deltaTime;
		if (soyBalaSlow == true && unaVez == true)
		{
			unaVez = false;
			Time.timeScale = valorSlowmotion;
			manejadorCiervo.huboDisparoSlow = true;
			manejadorCiervoOrejon.huboDisparoSlow1 = true;
			manejadorJabali.huboDisparoSlow2 = true;
			
			if (balaParaPresaLejos == true)
				StartCoroutine(destruir(11));
			else
				StartCoroutine(destruir(8));
		}
	}
	
	public virtual  IEnumerator  destruir (object segundos)
	{
			// WaitForSeconds counts scaled time, so with valorSlowmotion at 0.25 an 8 second delay
			// lasts 32 real seconds.
			yield return new WaitForSeconds(Convert.ToSingle(segundos));
			Time.timeScale = 1;
			JUGADORmanager.ocultarBotonera = false;
			manejadorCiervo.huboDisparoSlow = false;
			manejadorCiervoOrejon.huboDisparoSlow1 = false;
			manejadorJabali.huboDisparoSlow2 = false;
			Destroy(gameObject);
	}
	
	public virtual  void  OnTriggerEnter ( Collider collisionInfo) {
		// Only a slow bullet reacts here; it then stays in place until destruir or destruirBalaYa
		// removes it.
		if (collisionInfo.gameObject.tag == "presa" && soyBalaSlow == true)
		{
			avanzar = false;
			leDiApresa = true;
			manejadorCiervo.huboDisparoSlow = false;
			manejadorCiervoOrejon.huboDisparoSlow1 = false;
			GameObject chispazo = (GameObject)Instantiate(sangre, transform.position, transform.rotation);
			chispazo.name = "chispazoSlow";
			manejadorCiervoOrejon.fuerzoMorir = true;
			manejadorCiervo.forzarMorirCiervo = true;
			
			manejadorJabali.forzarMorirJabali = true;
			if (sonidoHabilitado)
					GetComponent<AudioSource>().PlayOneShot(ruidoImpacto, 1);
			sangradorBalaSlow.destruirYsangrar = true;
		}
	}

}
