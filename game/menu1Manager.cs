/*
 * Runs the main menu scene. On start it normalizes saved progress in PlayerPrefs: the language
 * code, the hunter rank from trophies, the area and level rollover, and any pending level-win
 * rewards. It then sets the first area view. Each frame it consumes flags raised by the ad
 * listener, keeps the area arrows, area buttons and lock overlays in step with the browsed area
 * and saved progress, and handles the back key. The area field, an index from 1 to 4, is moved by
 * the arrow buttons and read by estadoBotonesMisiones, while the static mostrandoAlgunCartel flag
 * is shared by the popup helpers and the back key. Scene changes go through coroutines that wait
 * briefly before loading.
 */
using System.Collections;
using System;
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class menu1Manager : MonoBehaviour
{
	public string idiomaActual;
	public int lenguaje;
	
	/// <summary>
	/// Index of the area being browsed, 1 to 4 in the order CALIFORNIA, CANADA, ALASKA, TERRANOVA.
	/// Start sets it from the saved area, and the arrow buttons move it only within that range.
	/// </summary>
	public int area;

	/// <summary>
	/// Result of the ad library's rate check, read only after a level win; a value of 1 opens the
	/// rate panel.
	/// </summary>
	public int invitarAvotar;
	
	public GameObject explosion;
	
	/// <summary>
	/// Set in Start when the last area's level counter has reached 11.
	/// </summary>
	public bool ganoElJuego;
	
	public GameObject botonCalifornia;
	
	public GameObject botonCanada;
	
	public GameObject botonAlaska;
	
	public GameObject botonTerranova;
	
	public GameObject cartelExit;
	
	/// <summary>
	/// True while the exit popup is visible; the back key reads it to choose between showing and
	/// hiding that popup.
	/// </summary>
	public bool mostrandoExit;
	
	public GameObject bloqueadorMoneyLevel;
	
	public GameObject bloqueadorFantasyLevel;
	
	public GameObject bloqueador;
	
	public GameObject bloquedorNivelDiario;
	
	public GameObject candado;
	
	public GameObject tilde;
	
	public GameObject numeroNivel;
	
	public Text textoLevel;
	
	/// <summary>
	/// Static, so other scripts can read or set it. While it is true, the back key hides the exit
	/// popup instead of opening it. Start clears it on each scene entry.
	/// </summary>
	[NonSerialized]
	public static bool mostrandoAlgunCartel = false;
	
	public GameObject panelPremiosNivel;
	
	public GameObject flechaDerecha;
	
	public GameObject flechaIzquierda;
	
	public GameObject panelVotar;
	
	public GameObject panelRewardVideo;
	
	public GameObject panelCobroDiamante;
	
	public GameObject panelCobroDinero;

	public GameObject consentButton;

	/// <summary>
	/// Static, so it survives scene reloads and limits the experiment analytics in Start to one
	/// send per app run.
	/// </summary>
	[NonSerialized]
	public static bool unaVezPorEntrada = false;
	public GameObject canvasDebug;

	public GameObject panelNoTerminoVideo;


	public menu1Manager()
	{
	}
	
	/// <summary>
	/// Order matters here. Rank, rollover and rewards all run before the level text is written. The
	/// hunter rank is computed before the win block adds trophies, so a trophy gain shows in the
	/// rank only on the following visit to this scene.
	/// </summary>
	public virtual void Start()
	{
		
		// A GameObject named modoDebug anywhere in the loaded scenes switches the debug canvas on.
		if(GameObject.Find("modoDebug") != null) {
			Debug.Log("ESTAMOS EN  MODO DEBUG");
			canvasDebug.SetActive(true);
		}
		else {
			canvasDebug.SetActive(false);
		}

		// On the first run the sniper becomes owned and selected; later visits skip this, so a
		// different selection is kept.
		if(PlayerPrefs.GetString("sniperComprado") != "SI") {
			PlayerPrefs.SetString("sniperComprado","SI");
			PlayerPrefs.SetString("armaSeleccionada","sniper");
		}
		
		BxLib.BxAds.BxAds.GetInstance().SetBannerPosition(1);
		
		StartCoroutine(saveScreenMainMenu());
		
		
		if( unaVezPorEntrada == false) {

			unaVezPorEntrada = true;
			string expID = null;

			expID = BxLib.BxAds.BxAds.GetInstance().GetStringProperty("experiment_id","defaultd");

			// The experiment id reported by the ad library becomes analytics custom dimension 1.
			analyticsManager.saveCustomDimension(1,expID);
			analyticsManager.saveEvent("Segment ID","Identified","menu principal");
		}
		
		

		mostrandoAlgunCartel = false;
		
		BxLib.BxAds.BxAds.GetInstance().HideGooglePlus();
		
		// The sales button is enabled only on entries with no pending win; the win flag is read
		// here before it is reset further down.
		if(PlayerPrefs.GetString("ganoNuevoNivel") != "SI")
			manejador_Canvas.botonVentasActivo = true;
		// The stored language code defaults to 1 when unset. The matches below then map en, es,
		// pt, it, fr, de and ru to codes 1 to 7, and any other device language leaves the stored
		// code unchanged.
		if(PlayerPrefs.GetInt("lenguaje") == 0)
			PlayerPrefs.SetInt("lenguaje",1);
		
		
		
		// detecto lenguaje
		
		idiomaActual = BxLib.BxAds.BxAds.GetInstance().GetApplicationLanguage();
		
		if(idiomaActual == "en")
			PlayerPrefs.SetInt("lenguaje",1);
		
		if(idiomaActual == "es")
			PlayerPrefs.SetInt("lenguaje",2);
		
		if(idiomaActual == "pt")
			PlayerPrefs.SetInt("lenguaje",3);
		
		if(idiomaActual == "it")
			PlayerPrefs.SetInt("lenguaje",4);
		
		if(idiomaActual == "fr")
			PlayerPrefs.SetInt("lenguaje",5);

		if(idiomaActual == "de")
			PlayerPrefs.SetInt("lenguaje",6);

		if(idiomaActual == "ru")
			PlayerPrefs.SetInt("lenguaje",7);



		
		// Marks that the player is in the menus, not inside a level.
		PlayerPrefs.SetString("estoyEnNivel","NO");
		
		// cuando puedo mostrar BOTON NIV X MONEY EN MENU PRINCIPAL
		PlayerPrefs.SetString("habilitoBotonNivXMoney","SI");
		
		
		// The daily and fantasy modes unlock from California progress: daily at level 4, fantasy
		// at level 2. These checks run before the area rollover below, and nothing here sets the
		// flags back, so both modes stay unlocked in later areas.
		if(PlayerPrefs.GetString("area") == "CALIFORNIA" &&  PlayerPrefs.GetInt("nivel") >= 4 ) 
		{
			PlayerPrefs.SetString("habilitoBotonNivDiario","SI");
		}			
		
		if(PlayerPrefs.GetString("area") == "CALIFORNIA" &&  PlayerPrefs.GetInt("nivel") >= 2 ) 
		{
			PlayerPrefs.SetString("habilitoBotonNivFantasy","SI");
		}	
		
		
		
		// An empty area means a fresh save, which starts in California with sound effects and
		// music on.
		if(PlayerPrefs.GetString("area") == string.Empty) {
			
			PlayerPrefs.SetString("area","CALIFORNIA");
			PlayerPrefs.SetString("lenguaje","ingles");
			PlayerPrefs.SetString("fxSound","SI");
			PlayerPrefs.SetString("musica","SI");
			
		}
		
		// Hunter rank comes from trophy bands; for example, 10 trophies falls in 9 to 13 and gives
		// rank 3. Above rank 10 the ranks jump to 12, 15, 17 and 20. Each band from rank 2 up
		// reports its rank to GPservicesManejador once, guarded by its own yaMandeInfoNivel flag.
		// Above 150 trophies no band matches, so the stored rank stays as it was.
		if(PlayerPrefs.GetInt("trofeos") <= 4) // beginner n1
			PlayerPrefs.SetString("nivelHunter","1");
		
		if((PlayerPrefs.GetInt("trofeos") > 4) && (PlayerPrefs.GetInt("trofeos") <=8)) {// novice n2
			PlayerPrefs.SetString("nivelHunter","2");
			
			// solo mandar info UNA VEZ
			if(PlayerPrefs.GetString("yaMandeInfoNivel2") != "SI") {
				PlayerPrefs.SetString("yaMandeInfoNivel2","SI");
				
				GPservicesManejador.aumenteHunterLevelA(2);
				
			}
		}
		
		if((PlayerPrefs.GetInt("trofeos") > 8) && (PlayerPrefs.GetInt("trofeos") <=13)) {// junior n3
			PlayerPrefs.SetString("nivelHunter","3");
			
			// solo mandar info UNA VEZ
			if(PlayerPrefs.GetString("yaMandeInfoNivel3") != "SI") {
				PlayerPrefs.SetString("yaMandeInfoNivel3","SI");
				
				GPservicesManejador.aumenteHunterLevelA(3);
				
			}
		}
		
		
		if((PlayerPrefs.GetInt("trofeos") > 13) && (PlayerPrefs.GetInt("trofeos") <=18)) {// regular n4
			PlayerPrefs.SetString("nivelHunter","4");
			
			// solo mandar info UNA VEZ
			if(PlayerPrefs.GetString("yaMandeInfoNivel4") != "SI") {
				PlayerPrefs.SetString("yaMandeInfoNivel4","SI");
				
				GPservicesManejador.aumenteHunterLevelA(4);
				
			}
		}
		
		if((PlayerPrefs.GetInt("trofeos") > 18) && (PlayerPrefs.GetInt("trofeos") <=30)) { // sniper n5
			PlayerPrefs.SetString("nivelHunter","5");
			
			// solo mandar info UNA VEZ
			if(PlayerPrefs.GetString("yaMandeInfoNivel5") != "SI") {
				PlayerPrefs.SetString("yaMandeInfoNivel5","SI");
				
				GPservicesManejador.aumenteHunterLevelA(5);
				
			}
		}
		
		if((PlayerPrefs.GetInt("trofeos") > 30) && (PlayerPrefs.GetInt("trofeos") <=40)) {// hero n6
			PlayerPrefs.SetString("nivelHunter","6");
			
			// solo mandar info UNA VEZ
			if(PlayerPrefs.GetString("yaMandeInfoNivel6") != "SI") {
				PlayerPrefs.SetString("yaMandeInfoNivel6","SI");
				
				GPservicesManejador.aumenteHunterLevelA(6);
				
			}
		}
		
		if((PlayerPrefs.GetInt("trofeos") > 40) && (PlayerPrefs.GetInt("trofeos") <=50)) { // expert n7
			PlayerPrefs.SetString("nivelHunter","7");
			
			// solo mandar info UNA VEZ
			if(PlayerPrefs.GetString("yaMandeInfoNivel7") != "SI") {
				PlayerPrefs.SetString("yaMandeInfoNivel7","SI");
				
				GPservicesManejador.aumenteHunterLevelA(7);
				
			}
		}
		
		
		if((PlayerPrefs.GetInt("trofeos") > 50) && (PlayerPrefs.GetInt("trofeos") <=60)) { // master n8
			PlayerPrefs.SetString("nivelHunter","8");
			
			// solo mandar info UNA VEZ
			if(PlayerPrefs.GetString("yaMandeInfoNivel8") != "SI") {
				PlayerPrefs.SetString("yaMandeInfoNivel8","SI");
				
				GPservicesManejador.aumenteHunterLevelA(8);
				
			}
		}
		
		if((PlayerPrefs.GetInt("trofeos") > 60) && (PlayerPrefs.GetInt("trofeos") <=65)) { // veteran n9
			PlayerPrefs.SetString("nivelHunter","9");
			
			// solo mandar info UNA VEZ
			if(PlayerPrefs.GetString("yaMandeInfoNivel9") != "SI") {
				PlayerPrefs.SetString("yaMandeInfoNivel9","SI");
				
				GPservicesManejador.aumenteHunterLevelA(9);
				
			}
		}
		
		if((PlayerPrefs.GetInt("trofeos") > 65) && (PlayerPrefs.GetInt("trofeos") <=70)) {
			PlayerPrefs.SetString("nivelHunter","10");
			
			// solo mandar info UNA VEZ
			if(PlayerPrefs.GetString("yaMandeInfoNivel10") != "SI") {
				PlayerPrefs.SetString("yaMandeInfoNivel10","SI");
				
				GPservicesManejador.aumenteHunterLevelA(10);
				
			}
		}
		
		if((PlayerPrefs.GetInt("trofeos") > 70) && (PlayerPrefs.GetInt("trofeos") <=85)) {
			PlayerPrefs.SetString("nivelHunter","12");
			
			// solo mandar info UNA VEZ
			if(PlayerPrefs.GetString("yaMandeInfoNivel12") != "SI") {
				PlayerPrefs.SetString("yaMandeInfoNivel12","SI");
				
				GPservicesManejador.aumenteHunterLevelA(12);
				
			}
		}
		
		if((PlayerPrefs.GetInt("trofeos") > 85) && (PlayerPrefs.GetInt("trofeos") <=100)) {
			PlayerPrefs.SetString("nivelHunter","15");
			
			// solo mandar info UNA VEZ
			if(PlayerPrefs.GetString("yaMandeInfoNivel15") != "SI") {
				PlayerPrefs.SetString("yaMandeInfoNivel15","SI");
				
				GPservicesManejador.aumenteHunterLevelA(15);
				
			}
		}
		
		if((PlayerPrefs.GetInt("trofeos") > 100) && (PlayerPrefs.GetInt("trofeos") <=120)) {
			PlayerPrefs.SetString("nivelHunter","17");
			
			// solo mandar info UNA VEZ
			if(PlayerPrefs.GetString("yaMandeInfoNivel17") != "SI") {
				PlayerPrefs.SetString("yaMandeInfoNivel17","SI");
				
				GPservicesManejador.aumenteHunterLevelA(17);
				
			}
		}
		
		if(PlayerPrefs.GetInt("trofeos") > 120 && (PlayerPrefs.GetInt("trofeos") <=150)) {
			PlayerPrefs.SetString("nivelHunter","20");
			
			// solo mandar info UNA VEZ
			if(PlayerPrefs.GetString("yaMandeInfoNivel20") != "SI") {
				PlayerPrefs.SetString("yaMandeInfoNivel20","SI");
				
				GPservicesManejador.aumenteHunterLevelA(20);
				
			}
		}
		
		
		
		// The area checks are plain ifs in route order, so a rollover flows into the next block in
		// the same call. For example, California at level 11 becomes Canada level 1; the Canada
		// block then sets area to 2, finds level 1, and does not roll again.
		if(PlayerPrefs.GetString("area") == "CALIFORNIA") {
			area = 1;
			
			if(PlayerPrefs.GetInt("nivel") == 11) {
				PlayerPrefs.SetString("pasoDeZona","SI");
				PlayerPrefs.SetInt("nivel",1);
				PlayerPrefs.SetString("area","CANADA");
			}
			
		}
		
		
		if(PlayerPrefs.GetString("area") == "CANADA") {
			area = 2;
			
			if(PlayerPrefs.GetInt("nivel") == 11) {
				PlayerPrefs.SetString("pasoDeZona","SI");
				PlayerPrefs.SetInt("nivel",1);
				PlayerPrefs.SetString("area","ALASKA");
			}
			
		}
		
		
		if(PlayerPrefs.GetString("area") == "ALASKA") {
			area = 3;
			
			if(PlayerPrefs.GetInt("nivel") == 11) {
				PlayerPrefs.SetString("pasoDeZona","SI");
				PlayerPrefs.SetInt("nivel",1);
				PlayerPrefs.SetString("area","TERRANOVA");
			}
			
		}
		
		
		// The last area does not roll over: the level stays at 11 and the game counts as won.
		if(PlayerPrefs.GetString("area") == "TERRANOVA") {
			area = 4;
			
			if(PlayerPrefs.GetInt("nivel") == 11) {
				PlayerPrefs.SetString("pasoDeZona","SI");
				PlayerPrefs.SetInt("nivel",11);
				ganoElJuego = true;
			}
		}
		
		// Level 0 means no level is saved yet, so play starts at level 1.
		if(PlayerPrefs.GetInt("nivel") == 0) 
			PlayerPrefs.SetInt("nivel",1);
		
		// A pending win is paid once. Trophies and money add their stored amounts, diamonds add 1,
		// and a "boom" explosion spawns at this object. The flag is then set to NO so the next
		// entry does not pay again.
		if(PlayerPrefs.GetString("ganoNuevoNivel") == "SI") {
			
			invitarAvotar = BxLib.BxAds.BxAds.GetInstance().IsRateAvailable();
			analyticsManager.saveScreen("WIN_menu1PopUp");
			PlayerPrefs.SetInt("trofeos",PlayerPrefs.GetInt("trofeos") + PlayerPrefs.GetInt("trofeosAcobrar"));
			
			// Gano un nivel ==> le sumo dinero
			PlayerPrefs.SetInt("dinero",PlayerPrefs.GetInt("dinero") + PlayerPrefs.GetInt("dineroAcobrar"));
			
			// si gano un nivel le sumo un diamante
			PlayerPrefs.SetInt("diamantes",PlayerPrefs.GetInt("diamantes") + 1);
			GameObject tmpObj;
			
			tmpObj = UnityEngine.Object.Instantiate(explosion,transform.position,transform.rotation) as GameObject;
			tmpObj.name = "boom";
			
			manejadorSonidosCamara.ganoNivel = true;
			
			// muestro el pop up de felicitaciones
			panelPremiosNivel.SetActive(true);
			
			// ya entregue la info del premio >> la siguiente vez que pase por este codigo no tiene que estar activo
			PlayerPrefs.SetString("ganoNuevoNivel","NO");
			
			// SI GANE UN NIVEL MUESTRO PANEL DE VOTAR
			if(invitarAvotar == 1){
				analyticsManager.saveScreen("Rate_PopUp");
				panelVotar.SetActive(true); }
		}
		
		
		// timeScale persists across scene loads, so this undoes any pause or slowdown carried over
		// from the previous scene.
		Time.timeScale = 1 ;
		
		
		// This is reached with an empty rank only when no trophy band matched and no rank was
		// stored before.
		if(PlayerPrefs.GetString("nivelHunter") == string.Empty) {
			PlayerPrefs.SetString("nivelHunter","Beginner");
		}
		
		
		textoLevel.text = PlayerPrefs.GetInt("nivel").ToString();
		
		
		// Consent button visibility follows the ad library's consent state.
		europaConcentCheck();
		
	}
	
	
	
	public virtual void Update()
	{
		
		// The ad listener raises these static flags, and each is consumed here once. Switching a
		// payout panel off and then on restarts it even if it was already visible, so a second
		// payout replays it.
		if(pritezoAdListener.pagoDiamante) {
			manejadorSonidosCamara.compra = true;
			panelCobroDiamante.SetActive(false);
			panelCobroDiamante.SetActive(true);
			pritezoAdListener.pagoDiamante = false;
		}
		
		if(pritezoAdListener.pagoPlata) {
			manejadorSonidosCamara.compra = true;
			panelCobroDinero.SetActive(false);
			panelCobroDinero.SetActive(true);
			pritezoAdListener.pagoPlata = false;
		}

		// An unfinished reward video opens its notice and counts as an open popup for the back
		// key.
		if(pritezoAdListener.noTerminoVideo) {
			mostrandoAlgunCartel = true;
			panelNoTerminoVideo.SetActive(true);
			pritezoAdListener.noTerminoVideo = false;
		}
		
		
		
		// The right arrow hides on the last area and the left arrow on the first, matching the
		// limits in buttonMasArea and buttonMenosArea.
		if(area == 4)
			flechaDerecha.SetActive(false);
		else 
			flechaDerecha.SetActive(true);

		if(area == 1)
			flechaIzquierda.SetActive(false);
		else 
			flechaIzquierda.SetActive(true);
		
		
		// EXIT native click en android ==> muestra mi poppup ===> al clic en yes sale del juego <<<
		
		// CODE FOR KEYCODE BACK (botton back of android device), also back arrow on pc debug
		if(Input.GetKeyDown(KeyCode.Escape)) {
			
			
			// The back key closes the unfinished-video notice whichever branch runs below.
			panelNoTerminoVideo.SetActive(false);
			
			// Back opens the exit popup only when nothing else is shown. Otherwise it hides the
			// exit popup and clears the shared flag, so a second press closes what the first one
			// opened.
			if((mostrandoExit == false) && (mostrandoAlgunCartel == false)){
				mostrandoAlgunCartel = true;
				manejadorSonidosCamara.huboSwich = true;
				mostrarExitBanner();
			}
			else{
				mostrandoAlgunCartel = false;
				manejadorSonidosCamara.huboSwich = true;
				ocultarExitBanner();
			}
		}
		
		// Both refreshes run every frame, so they pick up PlayerPrefs changes made by popups
		// without extra calls.
		estadoBotonesMisiones();
		estadoBloqueadores();
		
	}
	
	
	/// <summary>
	/// Clamped at 4; a press at the limit does nothing, not even raise the sound flag.
	/// </summary>
	public virtual void buttonMasArea()
	{
		if(area < 4) {
			manejadorSonidosCamara.huboSwich = true;
			area++;
		}

		
	}
	
	
	/// <summary>
	/// Clamped at 1, mirroring buttonMasArea.
	/// </summary>
	public virtual void buttonMenosArea()
	{
		
		if(area > 1) {
			manejadorSonidosCamara.huboSwich = true;
			area--;
		}
		
		
	}
	
	
	/// <summary>
	/// Entering a mission needs a selected weapon. With none selected, only the blocked sound flag
	/// is raised and the scene stays.
	/// </summary>
	public virtual void californiaButton()
	{
		
		if(PlayerPrefs.GetString("armaSeleccionada") != string.Empty)
		{
			manejadorSonidosCamara.huboCargaArma = true;
			Debug.Log("mande banner para arriba, salgo de menu1 hacia MuestraPresa (linea148-184-222-260-menu1)");
			BxLib.BxAds.BxAds.GetInstance().SetBannerPosition(1);

			BxLib.BxAds.BxAds.GetInstance().EnterGame();

			StartCoroutine(salirDeMenu());
		}
		else 
			manejadorSonidosCamara.bloqueado = true;
		
	}
	
	
	/// <summary>
	/// Same steps as californiaButton, except that it raises the switch sound flag instead of the
	/// weapon-load one.
	/// </summary>
	public virtual void irAMisionButton()
	{
		
		if(PlayerPrefs.GetString("armaSeleccionada") != string.Empty) {
			manejadorSonidosCamara.huboSwich = true;
			Debug.Log("mande banner para arriba, salgo de menu1 hacia MuestraPresa (linea148-184-222-260-menu1)");
			BxLib.BxAds.BxAds.GetInstance().SetBannerPosition(1);
			BxLib.BxAds.BxAds.GetInstance().EnterGame();
			StartCoroutine(salirDeMenu());
		} else {
			
			manejadorSonidosCamara.bloqueado = true;
		}	
		
	}
	
	
	public virtual void alaskaButton()
	{
	}
	
	
	public virtual void terranovaButton()
	{
	}
	
	
	public virtual void fantasyButton()
	{
		manejadorSonidosCamara.huboSwich = true;
		StartCoroutine(salirHaciaFantasy());
	}


	public virtual void moneyLevelButton()
	{
		manejadorSonidosCamara.huboSwich = true;
		StartCoroutine(salirHaciaNivelesPlata());
	}
	
	
	/// <summary>
	/// Hides the Google Plus button and loads the scene after 0.4 seconds; salirHaciaFantasy,
	/// salirDeMenu and salirHaciaArmeria follow the same steps with other scenes.
	/// </summary>
	public virtual IEnumerator salirHaciaNivelesPlata()
	{

		BxLib.BxAds.BxAds.GetInstance().HideGooglePlus();
		Debug.Log("BxLib.BxAds.BxAds.GetInstance().HideGooglePlus() >>oculto boton google plus");


		yield return new WaitForSeconds(0.4f);
		Application.LoadLevel("menuNivelesPlata");
	}	
	
	
	public virtual IEnumerator salirHaciaFantasy()
	{
		BxLib.BxAds.BxAds.GetInstance().HideGooglePlus();
		Debug.Log("BxLib.BxAds.BxAds.GetInstance().HideGooglePlus() >>oculto boton google plus");


		yield return new WaitForSeconds(0.4f);
		Application.LoadLevel("menuMisionesINFERNALES");
	}
	
	
	public virtual void armoryButton()
	{
		manejadorSonidosCamara.huboSwich = true;
		StartCoroutine(salirHaciaArmeria());
	}
	
	
	
	public virtual IEnumerator salirDeMenu()
	{
		BxLib.BxAds.BxAds.GetInstance().HideGooglePlus();
		Debug.Log("BxLib.BxAds.BxAds.GetInstance().HideGooglePlus() >>oculto boton google plus");



		yield return new WaitForSeconds(0.4f);
		Application.LoadLevel("menuMuestraPresa");
	}
	
	
	/// <summary>
	/// Shows only the button for the browsed area. If the saved area is that one, the lock overlay
	/// hides and the level number shows. Otherwise the overlay shows, with a tick when the saved
	/// area is further along the route and a padlock when it is earlier. Example: browsing Canada
	/// (2) with a saved area of ALASKA gives the tick; with CALIFORNIA it gives the padlock.
	/// </summary>
	public virtual void estadoBotonesMisiones()
	{
		
		switch(area)
		{
		case 1:
			botonCalifornia.SetActiveRecursively(true);
			botonCanada.SetActiveRecursively(false);
			botonAlaska.SetActiveRecursively(false);
			botonTerranova.SetActiveRecursively(false);
			
			
			
			if(PlayerPrefs.GetString("area") == "CALIFORNIA") {
				bloqueador.SetActive(false);
				
				// si estoy en ese area oculto cadena ] ⛓ (es el bloqueador) y <muestro numero de nivel ②
				numeroNivel.SetActive(true);
			}
			else {
				bloqueador.SetActive(true);
				
				// si estoy bloqueado oculto ② y bloqueador y muestro cadena ]⛓
				numeroNivel.SetActive(false);
				
				// --xv unlocked button 
				
				var choice = PlayerPrefs.GetString("area");
				
				if (choice == "CANADA" || choice == "ALASKA" || choice == "TERRANOVA")
				{
					candado.SetActiveRecursively(false);
					tilde.SetActiveRecursively(true);
				}
				else
				{
					candado.SetActiveRecursively(true);
					tilde.SetActiveRecursively(false);
				}
			}
			
			break;
			
		case 2:
			botonCalifornia.SetActiveRecursively(false);
			botonCanada.SetActiveRecursively(true);
			botonAlaska.SetActiveRecursively(false);
			botonTerranova.SetActiveRecursively(false);
			
			if(PlayerPrefs.GetString("area") == "CANADA") {
				bloqueador.SetActive(false);
				
				// si estoy en ese area oculto cadena ] ⛓ (es el bloqueador) y <muestro numero de nivel ②
				numeroNivel.SetActive(true);
			}
			else {
				bloqueador.SetActive(true);
				
				// si estoy bloqueado oculto ② y bloqueador y muestro cadena ]⛓
				numeroNivel.SetActive(false);
				
				// --xv unlocked button 
				switch(PlayerPrefs.GetString("area"))
				{
				case "ALASKA":
					candado.SetActiveRecursively(false);
					tilde.SetActiveRecursively(true);
					break;
					
				case "TERRANOVA":
					candado.SetActiveRecursively(false);
					tilde.SetActiveRecursively(true);
					break;
					
				default:
					candado.SetActiveRecursively(true);
					tilde.SetActiveRecursively(false);
					break;
				}
			}
			
			break;
			
		case 3:
			botonCalifornia.SetActiveRecursively(false);
			botonCanada.SetActiveRecursively(false);
			botonAlaska.SetActiveRecursively(true);
			botonTerranova.SetActiveRecursively(false);
			if(PlayerPrefs.GetString("area") == "ALASKA") {
				bloqueador.SetActive(false);
				
				// si estoy en ese area oculto cadena ] ⛓ (es el bloqueador) y <muestro numero de nivel ②
				numeroNivel.SetActive(true);
			}
			else {
				bloqueador.SetActive(true);
				
				// si estoy bloqueado oculto ② y bloqueador y muestro cadena ]⛓
				numeroNivel.SetActive(false);
				
				// --xv unlocked button 
				switch(PlayerPrefs.GetString("area"))
				{
				case "TERRANOVA":
					candado.SetActiveRecursively(false);
					tilde.SetActiveRecursively(true);
					break;
					
				default:
					candado.SetActiveRecursively(true);
					tilde.SetActiveRecursively(false);
					break;
				}
			}
			
			break;
			
		// Terranova is last on the route, so no saved area can be past it, and a browsed Terranova
		// that is not current gets the padlock.
		case 4:
			botonCalifornia.SetActiveRecursively(false);
			botonCanada.SetActiveRecursively(false);
			botonAlaska.SetActiveRecursively(false);
			botonTerranova.SetActiveRecursively(true);
			
			if(PlayerPrefs.GetString("area") == "TERRANOVA") {
				bloqueador.SetActive(false);
				
				// si estoy en ese area oculto cadena ] ⛓ (es el bloqueador) y <muestro numero de nivel ②
				numeroNivel.SetActive(true);
			}
			
			else {
				bloqueador.SetActiveRecursively(true);
				// si estoy bloqueado oculto ② y bloqueador y muestro cadena ]⛓
				numeroNivel.SetActive(false);
				candado.SetActiveRecursively(true);
				tilde.SetActiveRecursively(false);
			}
			
			break;
		}
		
		
		
	}
	
	
	public virtual IEnumerator salirHaciaArmeria()
	{
		BxLib.BxAds.BxAds.GetInstance().HideGooglePlus();
		Debug.Log("BxLib.BxAds.BxAds.GetInstance().HideGooglePlus() >>oculto boton google plus");

		yield return new WaitForSeconds(0.4f);
		Application.LoadLevel("armeria");
	}
	
	
	/// <summary>
	/// Each mode's lock overlay hides only when its flag is exactly SI.
	/// </summary>
	public virtual void estadoBloqueadores()
	{
		

		if(PlayerPrefs.GetString("habilitoBotonNivXMoney") == "SI")
			bloqueadorMoneyLevel.SetActive(false);
		else 	
			bloqueadorMoneyLevel.SetActive(true);


		
		if(PlayerPrefs.GetString("habilitoBotonNivFantasy") == "SI")
			bloqueadorFantasyLevel.SetActive(false);
		else 	
			bloqueadorFantasyLevel.SetActive(true);
		


		if(PlayerPrefs.GetString("habilitoBotonNivDiario") == "SI")
			bloquedorNivelDiario.SetActive(false);
		else 	
			bloquedorNivelDiario.SetActive(true);
	}
	
	
	
	/// <summary>
	/// Hiding the exit popup reports the main menu screen to analytics again.
	/// </summary>
	public virtual void ocultarExitBanner()
	{
		
		analyticsManager.saveScreen("Main Menu");
		
		mostrandoExit = false;
		manejadorSonidosCamara.huboSwich = true;
		cartelExit.SetActive(false);
	}
	
	
	public virtual void mostrarExitBanner()
	{
		analyticsManager.saveScreen("exit_banner");
		mostrandoExit = true;
		manejadorSonidosCamara.huboSwich = true;
		cartelExit.SetActive(true);
	}
	
	
	/// <summary>
	/// Exit goes through the ad library; within this class, Application.Quit is called only from
	/// appExitCallback.
	/// </summary>
	public virtual void exitAppButtonYES()
	{
		BxLib.BxAds.BxAds.GetInstance().OnApplicationExit();
	}
	
	
	/// <summary>
	/// Opens the rewarded video offer when the ad library has one ready; otherwise it enables the
	/// store canvas and keeps the offer hidden. Either way, it counts as an open popup.
	/// </summary>
	public virtual void addButton()
	{
		
		mostrandoAlgunCartel = true;
		
		Debug.Log("ABRO EL STORE NUEVO");
		analyticsManager.saveScreen("Store_PopUp");
		
		
		if(BxLib.BxAds.BxAds.GetInstance().IsRewardedAdAvailableToShow()) {
			panelRewardVideo.SetActive(true);
			manejadorSonidosCamara.huboSwich = true;
		} else {
			
			
			canvasSTORE.STOREhabilitado = true;
			manejadorSonidosCamara.huboSwich = true;
			panelRewardVideo.SetActive(false);
		}
		
		
	}
	
	
	
	public virtual void mostrandoCartel()
	{
		mostrandoAlgunCartel = true;
	}
	
	
	/// <summary>
	/// Closing a popup clears the shared flag and reports the main menu screen again.
	/// </summary>
	public virtual void noMostrandoCartel()
	{
		analyticsManager.saveScreen("Main Menu");
		mostrandoAlgunCartel = false;	
	}
	
	
	public virtual void salirHaciaMisionesDiarias()
	{
		StartCoroutine(irAMisionesDiarias());
	}
	
	
	public virtual IEnumerator irAMisionesDiarias()
	{
		manejadorSonidosCamara.huboSwich = true;
		yield return new WaitForSeconds(0.4f);
		Application.LoadLevel("menuMisionesDiarias");
	}
	
	
	/// <summary>
	/// Quits only when the argument compares equal to true under Boo runtime equality; any other
	/// value keeps the game running.
	/// </summary>
	public virtual void appExitCallback(object aParam)
	{
		Debug.Log("appExitCallback(),  salgo del juego (linea838 menu1)");
		
		if(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(aParam, true)) {
			
			Application.Quit();
		}
		
	}
	
	
	public virtual void mostrandoSettings()
	{
		analyticsManager.saveScreen("Settings_Popup");
	}
	
	
	/// <summary>
	/// Delays the main menu screen report by 0.2 seconds after Start.
	/// </summary>
	public virtual IEnumerator saveScreenMainMenu()
	{
		yield return new WaitForSeconds(0.2f);
		analyticsManager.saveScreen("Main Menu");
	}
	
	
	/// <summary>
	/// Switches to any scene by name, 0.3 seconds after raising the switch sound flag.
	/// </summary>
	public virtual void irAmenu(string value)
	{
		manejadorSonidosCamara.huboSwich = true;
		StartCoroutine(irA(value));
	}
	
	
	public virtual IEnumerator irA(string val)
	{
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel(val);
	}

	/// <summary>
	/// The consent button shows only while consent is accepted.
	/// </summary>
	public virtual void europaConcentCheck()
	{
		if(BxLib.BxAds.BxAds.GetInstance().isConsentAccepted())
			consentButton.SetActive(true);
		else
			consentButton.SetActive(false);
	}
	
}
