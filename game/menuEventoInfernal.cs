/*
 * Runs the infernal-level menu. Start shows the debug canvas only if a "modoDebug" object exists
 * and makes sure the stored infernal level is at least 1. When a win is flagged it moves the level
 * up once and shows the reward panel, and it schedules the next chest time if none is stored. Each
 * frame Update compares that stored time with the clock to show or hide the blocker and countdown,
 * and restarts the thunder and growl loops. irProxNivel spends energy and loads the level scene,
 * and claimButton pays the reward. All progress lives in PlayerPrefs, with the chest keys prefixed
 * by nombreDeObjeto.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class menuEventoInfernal : MonoBehaviour {
    [Header ("===SETEO DE OBJETO TEMPORAL ====="), Tooltip("cada cuanto tiempo quiero que se habilite (esta puesto en horas)")]
    public int cadaHoras;

	[Tooltip("nombre de ref para este objeto NO REPETIR NOMBRES CON OTROS OBJETOS "+
        "(se usa para crear variables que tienen que ver con almacenar tiempos restantes PlayerPrefs=>NombreDeObjeto+seteado ynombreDeObjeto+tiempo")]
    public string nombreDeObjeto;

	public int cantNiveleInfernales;
	public int medallasApagar;
	public int trofeosApagar;
	public int dineroApagar;
	public int diamantesApagar;
	public GameObject relampago;
	public GameObject panelPremio;
	public bool secuencia;
	public bool secuenciaGrunido;
	public AudioClip trueno;
	public AudioClip grunido;
	public AudioClip enojado;
	public AudioClip explosion;
	public AudioClip dinero;
	public GameObject bloqueadorBoton;
	public GameObject cuentaRegresiva;
	public Text regresivaTiempo;
	public bool cofreHabilitado;
	public Text numeroInfernal;

	public GameObject canvasDebug;

	// Use this for initialization
	public virtual  void  Start (){


		if(GameObject.Find("modoDebug")!=null)
		{	Debug.Log("ESTAMOS EN  MODO DEBUG");
			canvasDebug.SetActive(true);
		}
		else
			canvasDebug.SetActive(false);


		analyticsManager.saveScreen("infernal_menu");



		PlayerPrefs.SetString ("estoyEnNivel", "NO");
		// A missing key reads as 0, so a first visit starts at level 1.
		if(PlayerPrefs.GetInt ("infLevel")==0)
			PlayerPrefs.SetInt ("infLevel", 1);

		// With 0, the cap in irProxNivel would set infLevel to 0, so at least one level is
		// assumed.
		if (cantNiveleInfernales == 0)
						cantNiveleInfernales = 1;

		// Set elsewhere when an infernal level is won. The level advances here once and the flag
		// becomes PENDIENTE, so a menu reopened before claimButton shows the reward without
		// advancing again.
		if (PlayerPrefs.GetString ("ganeNivelINFERNAL") == "SI") {
						PlayerPrefs.SetInt ("infLevel", PlayerPrefs.GetInt ("infLevel") + 1);
						PlayerPrefs.SetString ("ganeNivelINFERNAL", "PENDIENTE");
						panelPremio.SetActive (true);
			// Marking the chest as not scheduled makes the check just below call
			// seteoProximoCofre, so a win restarts the wait from now.
			PlayerPrefs.SetString(nombreDeObjeto+"Seteado", "NO");
						if (PlayerPrefs.GetString ("fxSound") == "SI")
								GetComponent<AudioSource> ().PlayOneShot (explosion, 1);
				} else
						panelPremio.SetActive (PlayerPrefs.GetString ("ganeNivelINFERNAL") == "PENDIENTE");

	if(PlayerPrefs.GetString ( nombreDeObjeto+"Seteado")!="SI")
				seteoProximoCofre();
	
		numeroInfernal.text=PlayerPrefs.GetInt ("infLevel").ToString();
		}
	
	// Update is called once per frame
	public virtual  void  Update (){
		
		if (Input.GetKeyDown(KeyCode.Escape) )	
				
				StartCoroutine (irA ( "menu1"));
		
		// The stored time is parsed again every frame, so a change made by liberarUnCofreDebug or
		// setearProxCofre shows on the next frame.
		decidoSiCofreHabilitado();
		if ( cofreHabilitado)
		{	
			bloqueadorBoton.SetActive(false);
			cuentaRegresiva.SetActive(false);
		}
		else{
			bloqueadorBoton.SetActive(true);
			cuentaRegresiva.SetActive(true);
		}
		
		
		// The flag is set before the coroutine starts, so only one thunder loop runs; the
		// coroutine clears it at its end, which makes the loop repeat.
		if (secuencia ==false)
			{ 
				secuencia =true;
				StartCoroutine ( hacerSecuenciaTruenos());
			}
		
		if (secuenciaGrunido ==false)
			{
				secuenciaGrunido = true;
				StartCoroutine (hacerSecGrunido());
			}
		}
	
	public virtual  void  seteoProximoCofre ()
	
		{
			// Example: cadaHoras = 24 at 10:00 stores 10:00 the next day; the time is saved as
			// text in the invariant culture's format, so a change of device language still reads it.
			DateTime ano = System.DateTime.Now;	
		DateTime masAno=ano.AddHours(cadaHoras);		
		string s = System.Convert.ToString(masAno, System.Globalization.CultureInfo.InvariantCulture);

			PlayerPrefs.SetString(nombreDeObjeto+"ProxHabilitacion", s);
			PlayerPrefs.SetString(nombreDeObjeto+"Seteado", "SI");
		}
	
	public virtual  void  decidoSiCofreHabilitado ()
		{
		// Parsed with the same invariant culture that seteoProximoCofre used to write it.
		DateTime d = System.Convert.ToDateTime(PlayerPrefs.GetString(nombreDeObjeto +"ProxHabilitacion"), System.Globalization.CultureInfo.InvariantCulture);
		TimeSpan difer = d.Subtract (System.DateTime.Now); //me da lo que falta de tiempo
		// Days drops the partial day: 1 day 20 hours left shows 1, and anything under a day shows
		// 0.
		regresivaTiempo.text=difer.Days.ToString();
			// The right side is a span of zero or a tiny negative, so the chest opens once the
			// stored time has passed.
			if (difer < System.DateTime.Now.Subtract( System.DateTime.Now))
				cofreHabilitado=true;
			else 
				cofreHabilitado=false;
		}

	
	/// <summary>
	/// Sets the unlock time to now, so the chest shows as open a moment later.
	/// </summary>
	public virtual  void  liberarUnCofreDebug ()
	
	{PlayerPrefs.SetString(nombreDeObjeto +"ProxHabilitacion", System.DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture));}

	public virtual  void  setearProxCofre ()
	
	{seteoProximoCofre();}

	/// <summary>
	/// One cycle has four flashes of 0.2 s, with gaps of 6, 7 and 0.5 s and a 5 s rest, about 19.3
	/// s in all; then secuencia is cleared so Update starts it again.
	/// </summary>
	public virtual  IEnumerator  hacerSecuenciaTruenos (){
		
		relampago.SetActive (true);
		
		if (PlayerPrefs.GetString ("fxSound") == "SI")
						GetComponent<AudioSource> ().PlayOneShot (trueno, 1);
				yield return new WaitForSeconds (0.2f);
		relampago.SetActive (false);
		
		yield return new WaitForSeconds (6);
		
		relampago.SetActive (true);
		if (PlayerPrefs.GetString ("fxSound") == "SI")
						GetComponent<AudioSource> ().PlayOneShot (trueno, 1);
	yield return new WaitForSeconds (0.2f);
		relampago.SetActive (false);
		
		yield return new WaitForSeconds (7);

		relampago.SetActive (true);
		if (PlayerPrefs.GetString ("fxSound") == "SI")
						GetComponent<AudioSource> ().PlayOneShot (trueno, 1);
				yield return new WaitForSeconds (0.2f);
		relampago.SetActive (false);
		

		yield return new WaitForSeconds (0.5f);
		
		if (PlayerPrefs.GetString ("fxSound") == "SI")
						GetComponent<AudioSource> ().PlayOneShot (trueno, 1);
		relampago.SetActive (true);
		yield return new WaitForSeconds (0.2f);
		relampago.SetActive (false);
		yield return new WaitForSeconds (5);
		secuencia = false;
		}
	
	/// <summary>
	/// Growls at 3, 9 and 17 s and then rests 10 s, a 27 s cycle that Update restarts.
	/// </summary>
	public virtual  IEnumerator  hacerSecGrunido (){
		
		yield return new WaitForSeconds (3);
		if (PlayerPrefs.GetString ("fxSound") == "SI")
						GetComponent<AudioSource> ().PlayOneShot (grunido, 1);
				yield return new WaitForSeconds (6);
		if (PlayerPrefs.GetString ("fxSound") == "SI")
						GetComponent<AudioSource> ().PlayOneShot (grunido, 1);
				yield return new WaitForSeconds (8);
		if (PlayerPrefs.GetString ("fxSound") == "SI")
						GetComponent<AudioSource> ().PlayOneShot (grunido, 1);
				yield return new WaitForSeconds (10);
		
		secuenciaGrunido = false;
		}
	
	public virtual  void  salirHacia ( string valor ){	

		manejadorSonidosCamara.huboSwich = true;	
		StartCoroutine (irA ( valor ));
		}
	
	public virtual  void  irProxNivel (){
		
		// Costs 10 energy: with 15 it drops to 5 and the level loads; with 9 nothing is spent and
		// noEnergia is raised.
		if (PlayerPrefs.GetInt ("energia") - 10 >= 0) {
			
			BxLib.BxAds.BxAds.GetInstance().EnterGame();
			BxLib.BxAds.BxAds.GetInstance().SetBannerPosition(0); 
						energiaCanvas.animar = true;
						string valor = null;
						PlayerPrefs.SetInt ("energia", PlayerPrefs.GetInt ("energia") - 10);
						
						// Clamps the stored level to the last one: with 5 levels and infLevel 7,
						// infLevel becomes 5 and scene NIVELINFERNAL5 loads.
						if (cantNiveleInfernales <= PlayerPrefs.GetInt ("infLevel"))
							PlayerPrefs.SetInt ("infLevel", cantNiveleInfernales);
						
						valor = "NIVELINFERNAL" + PlayerPrefs.GetInt ("infLevel");

						StartCoroutine (irA (valor));
					} else
						energiaCanvas.noEnergia = true;

		}
	
	public virtual  IEnumerator  irA ( string val ){

		// Waits 0.3 s before loading the scene named by val.
		yield return new WaitForSeconds ( 0.3f);
		 Application.LoadLevel (val);
		}
	
	public virtual  void  claimButton (){
				panelPremio.SetActive (false);
				// Setting NO stops Start from showing the panel again or moving the level up.
				PlayerPrefs.SetString ("ganeNivelINFERNAL", "NO");
				if (PlayerPrefs.GetString ("fxSound") == "SI")
						GetComponent<AudioSource> ().PlayOneShot (dinero, 1);
				// Each configured amount is added to the stored total, so a zero leaves that total
				// as it is.
				PlayerPrefs.SetInt ("dinero", PlayerPrefs.GetInt ("dinero") + dineroApagar);
				PlayerPrefs.SetInt ("diamantes", PlayerPrefs.GetInt ("diamantes") + diamantesApagar);
				PlayerPrefs.SetInt ("trofeos", PlayerPrefs.GetInt ("trofeos") + trofeosApagar);
				PlayerPrefs.SetInt ("medallas", PlayerPrefs.GetInt ("medallas") + medallasApagar);
		}	
	
	public virtual  void  volverLevel1 (){
		PlayerPrefs.SetInt ("infLevel", 1);
	}
}
