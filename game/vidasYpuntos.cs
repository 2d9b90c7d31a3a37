/*
 * Runs one hunting level from start to exit. It keeps a countdown, checks for a win or a loss,
 * slides in a result panel whose total counts up, shows a pause/exit dialog and a screen fade, and
 * then leaves for the menu that matches the level type. Start resets the shared static flags and
 * reads rewards and localized texts. Update polls statics each frame and turns them into state
 * changes and coroutines; some of these statics, such as cantPresasAtrapadas and the
 * pritezoAdListener flags, are not advanced by this class. OnGUI only draws from that state and
 * handles clicks. After a win or loss, pausarTodoEn stops time and enables the buttons. After the
 * ad library's OnWin or OnLose, Update waits for the pritezoAdListener exit flags before running
 * salir or escapePorExit, which write PlayerPrefs and load the next scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class vidasYpuntos : MonoBehaviour {
	
	public GUISkin menuSkin;

	/// <summary>
	/// Size of the outer GUILayout area in OnGUI. It is given in 1279x800 reference units, because
	/// the GUI matrix is already scaled when the area opens.
	/// </summary>
	public float areaWidth, areaHeight;

	/// <summary>
	/// Inspector toggle. Update turns it into perdioNivel=true on the next frame and clears it, so
	/// it fires once per tick.
	/// </summary>
	public bool simuloPerdio;

	public bool SLOWMOTIONactivado;

	/// <summary>
	/// Start copies SLOWMOTIONactivado into this static on every level load.
	/// </summary>
	[System.NonSerialized]
	public static bool SLOWMO;

	/// <summary>
	/// Raised by OnApplicationPause. Update consumes it on the next frame: it clears it, freezes
	/// time and opens the exit dialog.
	/// </summary>
	[System.NonSerialized]
	public static bool estaPausado;

	public string yes;

	public string no;

	public string exit;

	public string retry;

	public string next;

	public string exit_level;

	public string lose_hunt;

	public string hunt_summary;

	public string reward;

	public string trophies;

	public string _bonus;

	public string diamonds;

	public string total;

	public string pulmon;

	public string cerebro;

	public string corazon;


	[System.NonSerialized]
	public static bool fuerzoPausa;	//lo pongo cuando me toque ads por eso de que no hay tiempo de escape
	public float contadorAlpha;
	
	public float efectoAlpha;

	public Texture estrella;

	/// <summary>
	/// With habilitoNext, this gates the result-panel buttons and the Escape shortcut in
	/// apretoEscape. pausarTodoEn sets both once time is stopped.
	/// </summary>
	public bool habBotonDesdFxAds;

	public bool soyNivelFantasy;


	[Tooltip("nivel que no aumenta los niveles normales del jugador")]
	public bool soyNivelPorDinero;
	[Tooltip("nivel diario tambient iene que estar seleccionado, esto marca para misione diarias")]
	public bool soyNivelDiario;

	[Tooltip("nivel diario tambient iene que estar seleccionado, esto marca para misiones especiales hay que poner menu para volver")]
	public bool soyMisionEspecial;
	[Tooltip("nombre del menu para volver")]
	public string nombreMenuVolver;
	[Tooltip("nombre del prefab que avisa al menu que ganamos la mision especial (tiene que coincidir con lo que revisa el menu para poner cartel de gano mision")]
	public string prefabGaneMision;

	public string testigoNivelHabilitado;

	/// <summary>
	/// Shown on the win panel. On a win, salir stores it in trofeosAcobrar and passes it to
	/// GPservicesManejador.sumoTrofeos.
	/// </summary>
	public int trofeosAdarGanaMenu1;
	public bool entregarDiamanteGana;
	public int diamantes;

	/// <summary>
	/// When set, Start rewrites the saved progress to nivel 1 in area CALIFORNIA.
	/// </summary>
	public bool resetearNiveles;

	
	/// <summary>
	/// While true, OnGUI draws the exit dialog. It is opened by Escape or by an app pause, always
	/// with Time.timeScale at 0.
	/// </summary>
	[System.NonSerialized]
	public static bool cartelSalir;
	/// <summary>
	/// Static copy of soyNivelPorDinero made in Start; nothing in this class reads it.
	/// </summary>
	[System.NonSerialized]
	public static bool avisoSoyNivelPlata;


	/// <summary>
	/// Seconds left, loaded from tiempoDeNivel in Start. Update counts it down while the level is
	/// not won and clamps it at 0; OnGUI shows it with one decimal.
	/// </summary>
	[System.NonSerialized]
	public static float tiempoHastaPerder;

	/// <summary>
	/// For normal levels, Start overwrites this from PlayerPrefs recompensaDeNivel; fantasy and
	/// money levels keep the inspector value. The same holds for bonus.
	/// </summary>
	public int recompensa;
	
	public int bonus;

	public int regalo;

	/// <summary>
	/// Update declares a win once cantPresasAtrapadas reaches this count.
	/// </summary>
	public int presasParaGanarNivel;

	public int nivel;

	public int deRegion;

	public int vari;

	public Texture negro;
	
	/// <summary>
	/// Opacity of the black overlay that OnGUI draws last. Start sets it to 1 and FadeOut brings it
	/// to 0.
	/// </summary>
	public float alpha;

	/// <summary>
	/// Set by the dialog's Yes. When pritezoAdListener.habSalidaNivelLose arrives, Update checks it
	/// to pick escapePorExit over salir, then clears it.
	/// </summary>
	public bool escapeConEsc;

	public float tiempoDeNivel;

	
	/// <summary>
	/// Start zeroes it; this class only compares it against presasParaGanarNivel.
	/// </summary>
	[System.NonSerialized]
	public static int cantPresasAtrapadas;

	[System.NonSerialized]
	public static int tiempoRestante;

	[System.NonSerialized]
	public static bool perdioNivel;

	/// <summary>
	/// One-shot request; Update clears it and calls fadeINfadeOut.
	/// </summary>
	[System.NonSerialized]
	public static bool hacerFadeInFadeOut;

	[System.NonSerialized]
	public static bool ganoNivel;	
	
	public Texture fondoNegro;
	public Texture fondo,fail;
	/// <summary>
	/// The panel's x is -800+movimiento+movimientoSalida. movimiento stops at 935, which puts the
	/// panel at x 135. movimientoSalida grows to 1400 after an exit click, which pushes the panel
	/// to about 1535, past the 1280-wide reference screen.
	/// </summary>
	public float movimiento,movimientoSalida;
	public bool habilitoSalida;
	/// <summary>
	/// Start sets it true, and whichever of Update's win or loss blocks runs first clears it. Its
	/// once-only work therefore happens a single time per level.
	/// </summary>
	public bool unaVez;

	/// <summary>
	/// Displayed total, counted up in Update at 1000 per second toward its target.
	/// </summary>
	public float sumaFinal;

	//////////barra fuego 
	public Texture lineaFuego;
	public float movimientoFuego;
	/////////
	public Texture cronometro,trofeo;
	public bool habilitoNext;
	public Texture corona;
	public Texture fondoBoton;

	
	/// <summary>
	/// Keeps disparadorJugador.ultimaPresa from being raised more than once per level.
	/// </summary>
	public bool unaVez44;



	//bonus por pulmon cerebro - corazon
	[System.NonSerialized]
public static  string bonusXTiroAl;
	//
	public string estado;

	/// <summary>
	/// A loss sets anuloGano and a win sets anuloPerdio. Only one result panel is drawn and only
	/// one of Update's outcome branches runs.
	/// </summary>
	public bool anuloGano;
	public bool anuloPerdio;

	/// <summary>
	/// One of "Normal", "Fantasy", "Daily" or "Money"; used as the category of every analytics
	/// event.
	/// </summary>
	public string modoNivel;


		
	/// <summary>
	/// Draws in a fixed order: timer, win panel, loss panel, exit dialog, then the fade overlay on
	/// top. Buttons act in the same pass they are drawn.
	/// </summary>
	public void OnGUI() {

		// Maps the 1279x800 layout to the real screen. For example, at 2558x1600 both scales are
		// 2.0, so a Rect of width 90 covers 180 pixels.
		float scale_X = Screen.width / 1279.0f;
		float scale_Y = Screen.height / 800.0f;

		// Screen.width*(-.00f) is zero, so the area starts at -0.5*scale_X units, which is -1 when
		// scale_X is 2.
		float movement_X = (Screen.width*(-.00f))-scale_X*0.5f;
		float movement_Y = (Screen.height*(-.00f))-scale_Y*0.05f;

		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scale_X,scale_Y, 1.0f));
		GUI.skin = menuSkin;


		// Opens the outer area closed at the end of the method. Every area opened in between must
		// close before that.
		GUILayout.BeginArea (new Rect(movement_X, movement_Y, areaWidth, areaHeight));
		//-----------------------------------mientras juego
		if(ganoNivel==false && perdioNivel==false)
		{
			// The timer is visible only while the level is neither won nor lost.
			GUI.DrawTexture(new Rect(500,50,90,90),cronometro);
			GUI.Label (new Rect (600, 75, 1280,800), tiempoHastaPerder.ToString("f1"));
			
		}



		/////////////////////GANO  NIVEL
		if(ganoNivel == true && anuloGano==false) {
			
			GUI.color=Color.yellow;
			GUI.DrawTexture(new Rect (0,0,1280,800),fondoNegro);
			GUI.DrawTexture(new Rect (0,0,1280,800),fondoNegro);
			GUI.DrawTexture(new Rect (0,0,1280,800),fondoNegro);
			GUI.color=Color.white;
			GUILayout.BeginArea(new Rect (-800+movimiento+movimientoSalida,200,1000,900));//primero izq-arriba magnitud X mag Y
			
			GUI.DrawTexture(new Rect (2,2,1000,450),fondo);

			//titulo
			GUI.DrawTexture(new Rect (40,15,900,60),fondoNegro);
			GUI.color=Color.yellow;
			GUI.Label (new Rect (50, 20, 1280,800), hunt_summary+":");//parte, y , ancho,largo)
			GUI.color=Color.white;
			//PANELES
			GUI.DrawTexture(new Rect (40,80,900,280),fondoNegro);
			GUI.DrawTexture(new Rect (370,80,350,280),fondoNegro);
			
			////
			GUI.DrawTexture(new Rect (30,100,290,240),corona);

			GUI.DrawTexture(new Rect (50,100,250,240),trofeo);
			
			///
			GUI.Label (new Rect (375, 85, 1280,800), reward+": $ "+recompensa);//parte, y , ancho,largo)
			
			if(bonusXTiroAl==string.Empty){}
			// The bonus line turns yellow, and the body-part label appears, only when bonusXTiroAl
			// equals indestructible.bonusSiDisparoAl. Otherwise it is grey. Update uses the same
			// comparison to decide whether the counted total includes the bonus.
			if(bonusXTiroAl==indestructible.bonusSiDisparoAl)
			{
				
				if(indestructible.bonusSiDisparoAl=="disparoPulmon")
				{
					GUI.color=Color.yellow;
					GUI.Label (new Rect (490, 20, 1280,800), pulmon);//parte, y , ancho,largo)
					GUI.color=Color.white;
				}
				if(indestructible.bonusSiDisparoAl=="disparoCerebro")
				{
					GUI.color=Color.yellow;
					GUI.Label (new Rect (490, 20, 1280,800), cerebro);//parte, y , ancho,largo)
					GUI.color=Color.white;
				}
				if(indestructible.bonusSiDisparoAl=="disparoCorazon")
				{
					GUI.color=Color.yellow;
					GUI.Label (new Rect (490, 20, 1280,800), corazon);//parte, y , ancho,largo)
					GUI.color=Color.white;
				}
				GUI.color=Color.yellow;
				GUI.Label (new Rect (375, 135, 1280,800), _bonus+": $ "+bonus);	
				GUI.color=Color.white;
			}
			else
			{
				GUI.color=Color.grey;
				GUI.Label (new Rect (375, 135, 1280,800), _bonus+": $ "+ bonus);
				GUI.color=Color.white;
			}
			
			GUI.Label (new Rect (375, 185, 1280,800), trophies+": "+trofeosAdarGanaMenu1);//parte, y , ancho,largo)
			
			GUI.Label (new Rect (375, 235, 1280,800), diamonds+": "+diamantes);//parte, y , ancho,largo)
			
			GUI.Label (new Rect (405, 310, 1280,800), total+": $"+sumaFinal.ToString("f0"));//parte, y , ancho,largo)
			
			
			// Both flags come from pausarTodoEn, so Next appears only after time has been stopped.
			if(habilitoNext==true && habBotonDesdFxAds==true)
			{

				GUI.DrawTexture(new Rect (380,370,250,50),fondoBoton);
				GUI.color=Color.black;
				// Restoring time lets Update advance movimientoSalida and slide the panel out. The
				// scene change itself waits for pritezoAdListener.habSalidaNivelWin in Update.
				// apretoEscape repeats these steps, so changes here must be made there too.
				if(GUI.Button(new Rect (385,372,250,50),next))//parte,y,ancho,largo
				{
				PlayerPrefs.SetInt ("yaCompro",0);
				Time.timeScale=1;	
				manejadorSonidosCamara.huboCargaArma=true;
				habilitoSalida=true;
					//-------BXLIB
					Debug.Log("toque boton >>>>> NEXT <<<<<< mando BANNER ABAJO porque gane y salgo a menu >> llamo a OnWin()");
					BxLib.BxAds.BxAds.GetInstance().SetBannerPosition(1);
					pritezoAdListener.saliendoNivel="SI";
					BxLib.BxAds.BxAds.GetInstance ().OnWin ();//CUANDO GANO SALIS AL MENU (AUN QUE SOLO SEA UN EVENTO
					
				}
				GUI.color=Color.white;
			}
			
			
			// Closes the panel area opened above; it must stay paired with that BeginArea.
			GUILayout.EndArea();
		}//cierra si gané nivel
		//////////////////

		
		
		///////////PERDIO NIVEL
		if(perdioNivel == true  && anuloPerdio==false) {
			
			GUI.color=Color.yellow;
			GUI.DrawTexture(new Rect (0,0,1280,800),fondoNegro);
			GUI.DrawTexture(new Rect (0,0,1280,800),fondoNegro);
			GUI.DrawTexture(new Rect (0,0,1280,800),fondoNegro);
			GUI.color=Color.white;
			GUILayout.BeginArea(new Rect (-800+movimiento+movimientoSalida,200,1000,900));//primero izq-arriba magnitud X mag Y
			
			GUI.DrawTexture(new Rect (2,2,1000,450),fondo);

			//titulo
			GUI.DrawTexture(new Rect (40,15,900,60),fondoNegro);
			GUI.color=Color.yellow;
			GUI.Label (new Rect (50, 20, 1280,800), lose_hunt+":");//parte, y , ancho,largo)
			GUI.color=Color.white;
			//PANELES
			GUI.DrawTexture(new Rect (40,80,900,280),fondoNegro);
			GUI.DrawTexture(new Rect (370,80,350,280),fondoNegro);
			
			////
		GUI.color=new Color(.05f,.05f,.05f,1);
		// The crown and trophy are drawn nearly black on a loss. All amounts below read zero,
		// whatever the fields hold.
		GUI.DrawTexture(new Rect (30,100,290,240),corona);
		GUI.DrawTexture(new Rect (50,100,250,240),trofeo);
		GUI.color=Color.white;
			///
			GUI.Label (new Rect (375, 85, 1280,800), reward+": $ 0");//parte, y , ancho,largo)
			
			GUI.Label (new Rect (375, 135, 1280,800), _bonus+": $ 0");//parte, y , ancho,largo)
			
			GUI.Label (new Rect (375, 185, 1280,800), trophies+": 0");//parte, y , ancho,largo)
			
			GUI.Label (new Rect (375, 235, 1280,800), diamonds+": 0 ");//parte, y , ancho,largo)
			
			GUI.Label (new Rect (405, 310, 1280,800), total+": $ 0");//parte, y , ancho,largo)
			
			
			if(habilitoNext==true&& habBotonDesdFxAds==true)
			{
				// This background belongs under Retry, which exists only on normal levels.
				if(soyNivelPorDinero==false && soyNivelFantasy==false)
				GUI.DrawTexture(new Rect (110,370,390,50),fondoBoton);
				// Non-money levels go through the ad library and leave when Update sees
				// habSalidaNivelLose. Money levels leave at once through salir. habilitoSalida
				// starts the exit slide in both cases.
				if(GUI.Button(new Rect (610,372,250,50),"|  "+exit+"  |"))//parte,y,ancho,largo
				{

				Time.timeScale=1;	
				manejadorSonidosCamara.huboCargaArma=true;
					if(soyNivelPorDinero==false)
					{
						Debug.Log(">>toqué boton >>>>>EXIT<<<<< habiendo perdido>>BANNER QUEDA ARRIBA y llamo a >> OnLose (linea 158 vidasYpuntos)");
				BxLib.BxAds.BxAds.GetInstance().SetBannerPosition(0);
						BxLib.BxAds.BxAds.GetInstance().EnterGame();
						
				
					pritezoAdListener.saliendoNivel="SI";
				BxLib.BxAds.BxAds.GetInstance().OnLose();
						
					}
					

					
				else StartCoroutine(salir());
					
				habilitoSalida=true;
				}
				GUI.color=Color.black;
					
					if(soyNivelPorDinero==false && soyNivelFantasy==false)
					{
					// Time stays frozen here. It is restored only when Update sees
					// pritezoAdListener.habilitoRecarga and starts recargarNivel.
					if(GUI.Button(new Rect (110,372,390,50),retry))//parte,y,ancho,largo
					{
						
						Debug.Log(">>toqué boton >>>>RETRY<<<<< a >> llamo a OnLose()");
					pritezoAdListener.saliendoNivel="NO";//ahora en retry tmb aviso
						BxLib.BxAds.BxAds.GetInstance().OnLose();
					BxLib.BxAds.BxAds.GetInstance().EnterGame();
					}
				}
				GUI.color=Color.white;
			}
			
			
			GUILayout.EndArea();
		}//cierra si saliste de nivel
		
		
		//--------------------------------
		//------------TOQUE ESCAPE  EN JUEGO
		if(cartelSalir==true)
		{
			// The 3000x1500 rect overshoots the reference screen so the backdrop covers it
			// whatever the aspect ratio.
			GUI.DrawTexture(new Rect (0,0,3000,1500),fondoNegro);
			GUI.DrawTexture(new Rect (0,0,3000,1500),fondoNegro);
			
			GUILayout.BeginArea(new Rect (300,280,1000,900));
			
			GUI.DrawTexture(new Rect (2,2,800,200),fondo);
			
			GUI.color=Color.white;
			GUI.Label (new Rect (270, 20, 1280,800), exit_level+" ?");//parte, y , ancho,largo)
			
			// escapeConEsc marks this as a quit, not a lost level, so Update routes the later
			// habSalidaNivelLose through escapePorExit. Money levels skip the ad calls and leave
			// at once.
			if(GUI.Button(new Rect (100,100,150,50),"|  "+yes+"  |"))//parte,y,ancho,largo
			{
				Time.timeScale=1f;	
				manejadorSonidosCamara.huboCargaArma=true;
				
					escapeConEsc=true;
					if(soyNivelPorDinero==false)
					{
						Debug.Log("toqué boton >>>>>SALIR yes<<<<<<<habiendo puesto pausa > BANNER QUEDA ARRIBA y llamo a OnLose (linea 191 vidasYpuntos)");
						BxLib.BxAds.BxAds.GetInstance().SetBannerPosition(0);
						pritezoAdListener.saliendoNivel="SI";
			
						BxLib.BxAds.BxAds.GetInstance().OnLose();			
						
						
						BxLib.BxAds.BxAds.GetInstance().EnterGame();
						
					}
					
					else 
					escapePorExit();
				
				
				
			}
			GUI.DrawTexture(new Rect (520,100,200,50),fondoBoton);
			GUI.color=Color.black;
			// Closes the dialog and resumes play at normal speed.
			if(GUI.Button(new Rect (545,100,150,50),"|   "+no+"   |"))//parte,y,ancho,largo
			{
				Time.timeScale=1f;
				cartelSalir=false;
				manejadorSonidosCamara.huboCargaArma=true;
				
				BxLib.BxAds.BxAds.GetInstance().EnterGame();
				
			}
			GUI.color=Color.white;
		
			
			GUILayout.EndArea();
			
		}
		
		
		/////-------------FADING
		GUI.color=new Color(1,1,1,alpha);
		// The overlay's alpha was set in GUI.color just above. Drawn last, it covers the panels
		// and the dialog as well.
		GUI.DrawTexture(new Rect (0,0,2000,1000),negro);
		
		
		
		// Closes the outer area opened at the top of the method.
		GUILayout.EndArea ();//termina escala para GUIstylus
	}
	
		/// <summary>
		/// Resets per-level state, logs the start event and loads texts and rewards. The static
		/// flags must be reset here because statics keep their values across scene loads.
		/// </summary>
		public void Start () {

		modoNivel="Normal";

		// The checks run in order, so a later match overwrites modoNivel. "Normal" remains only
		// when neither the fantasy nor the money flag is set.
		if (soyNivelFantasy) {
				modoNivel="Fantasy";
				analyticsManager.saveEvent (modoNivel, "Initialized", PlayerPrefs.GetInt ("nivelFant").ToString ());
						}
		if (soyNivelPorDinero && soyNivelDiario) {
				modoNivel="Daily";
				analyticsManager.saveEvent (modoNivel, "Initialized", PlayerPrefs.GetInt ("nivelDiar").ToString ());
						}
		if (soyNivelPorDinero && !soyNivelDiario) {
				modoNivel="Money";
				analyticsManager.saveEvent (modoNivel, "Initialized", PlayerPrefs.GetInt ("nivelDine").ToString ());
				}

		// Normal levels tag the event with level and area, for example "3_CALIFORNIA".
		if (modoNivel=="Normal")
				analyticsManager.saveEvent (modoNivel, "Initialized", PlayerPrefs.GetInt ("nivel").ToString () + "_" + PlayerPrefs.GetString ("area")); 

		analyticsManager.saveScreen ("In-Game Mode "+modoNivel);
		analyticsManager.saveScreen ("In-Game Levels");

		anuloPerdio = false;
		anuloGano = false;
		ganoNivel = false;
		estado = "andando";
		
		SLOWMO = false;
		// The stored value comes from the inspector toggle.
		SLOWMO = SLOWMOTIONactivado;
		
		estrella = indestructible.estrella;
		// Starts empty each level, so the bonus counts only if this matches
		// indestructible.bonusSiDisparoAl later.
		bonusXTiroAl=string.Empty;

		yes = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("_yes");
		no = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("_no");
		exit = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("exit");
		retry = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("retry");
		next = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("next");
		exit_level = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("exit_level");
		lose_hunt = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("lose_hunt");
		hunt_summary = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("hunt_summary");
		reward = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("reward");
		trophies = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("trophies");
		_bonus = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("bonus");
		diamonds = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("diamonds");
		total = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("total");
		pulmon = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("lung");
		cerebro = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("brain");
		corazon = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("heart");
		if(soyNivelFantasy==true || soyNivelPorDinero==true)
		{
			
		}else
		{
		recompensa = PlayerPrefs.GetInt("recompensaDeNivel");
		bonus = PlayerPrefs.GetInt("bonusDeNivel");
		}
		cartelSalir=false;

		 
			// At a fade factor of 3, the overlay goes from 1 to 0 in about a third of a second.
			alpha=1;

		StartCoroutine(FadeOut());
		
		
		PlayerPrefs.SetString("estoyEnNivel","SI");

		avisoSoyNivelPlata=soyNivelPorDinero;

		// Bullet values are rewritten on every level start.
		PlayerPrefs.SetInt("valorBalaSniper",10);
		PlayerPrefs.SetInt("valorBalaCarabina",20);
		PlayerPrefs.SetInt("valorBalaRifle",20);

		if(soyNivelFantasy)
			regalo=1;

		if(resetearNiveles)
		{
		PlayerPrefs.SetInt("nivel",1);
		PlayerPrefs.SetString("area","CALIFORNIA");
		}
		// The countdown restarts from the level's full time.
		tiempoHastaPerder=tiempoDeNivel; 
		
		Time.timeScale=1;
		
		ganoNivel = false;
		perdioNivel= false;
		unaVez=true;
		cantPresasAtrapadas=0;
		unaVez44=true;

	}
	
	/// <summary>
	/// Polls inputs and static flags, runs the countdown, and animates the result panel.
	/// Time.deltaTime is 0 while timeScale is 0, so the animations and the countdown stop whenever
	/// time is frozen.
	/// </summary>
	public void Update () {
		
		
		if(simuloPerdio==true) {
			
			perdioNivel=true;
			simuloPerdio=false;
			
			
		}
		
		
		if(Input.GetKeyDown(KeyCode.Escape))
			apretoEscape();




		
		
		// An app pause during play becomes the same frozen exit dialog that Escape opens.
		if(estaPausado)
		{
			
			estaPausado=false;
			Time.timeScale=0;
			
			cartelSalir=true;
			
		}
		
		// With presasParaGanarNivel 5 and 4 caught, 5-4=1 raises ultimaPresa one prey before the
		// win.
		if(presasParaGanarNivel-cantPresasAtrapadas<=1 && unaVez44==true)
		{
			unaVez44=false;
			disparadorJugador.ultimaPresa=true;
		}
		
		// The reload coroutine uses scaled time, so time is restored first.
		if(pritezoAdListener.habilitoRecarga==true)
		{
			pritezoAdListener.habilitoRecarga=false;
			
			Time.timeScale=1;		
			StartCoroutine(recargarNivel());
		}
		
		if(pritezoAdListener.habSalidaNivelWin==true)
		{
		Debug.Log("estoy en vidasYpuntos y pritezoAdListener.habSalidaNivelWin==true     267 >> salir()");
			pritezoAdListener.habSalidaNivelWin=false;
			StartCoroutine(salir());
		}
		
		// A quit from the dialog ends in escapePorExit; a lost level ends in salir.
		if(pritezoAdListener.habSalidaNivelLose==true)
		{
			
			if(escapeConEsc==true)
			{
				pritezoAdListener.habSalidaNivelLose=false;
				
				escapePorExit ();
			}else
			{
				Debug.Log("estoy en vidasYpuntos y pritezoAdListener.habSalidaNivelLose==true     linea 72 >> salir()");
				pritezoAdListener.habSalidaNivelLose=false;
				StartCoroutine(salir());
			}		
			escapeConEsc=false;
		}



		
		if(hacerFadeInFadeOut==true)
		{
			hacerFadeInFadeOut=false;
			fadeINfadeOut();
		}
		

		
		
		
		//---------------GANO NIVEL
		if(presasParaGanarNivel<=cantPresasAtrapadas &&  perdioNivel==false)
		{
			
			// The win appears only 2 seconds later through ganoElNivel. anuloPerdio is set now so
			// a loss during that wait cannot show its panel.
			anuloPerdio=true;
			StartCoroutine(ganoElNivel());
		}
		if(tiempoHastaPerder>=0 && ganoNivel==false)
			tiempoHastaPerder-=Time.deltaTime;
		
		
		// At zero, this raises the escape orders on manejadorCiervo and manejadorCiervoOrejon
		// every frame and holds the timer at 0.
		if(tiempoHastaPerder<=0)
		{
			manejadorCiervo.ordenoEscapar=true;
			manejadorCiervoOrejon.ordenoEscapar1=true;
			tiempoHastaPerder=0;
		}

		


		if(ganoNivel==true  && anuloGano==false) 
		{

			

			// The once-only win work: +1 energia, a prey count, effects off, analytics, and
			// pausarTodoEn to stop time after the total finishes.
			if(unaVez==true)
			{
				anuloPerdio=true;
				PlayerPrefs.SetInt("energia",PlayerPrefs.GetInt("energia")+1);
				
				Debug.Log(">>>>> ganó nivel  <<<<<  llamo a exitgame()");
				BxLib.BxAds.BxAds.GetInstance().ExitGame();//cuando me visten PANTALLA --PARA-- el juego
				
				GPservicesManejador.aumenteCantPresasA(presasParaGanarNivel);//cuento para tricentenario esta palabra
				
				manejadorLuzInfrarrojo.desactivar=true;
				efectoRayosXTextura.hacerComun=true;
				// Time is set back to 1 so the panel slide and the count-up can run before
				// pausarTodoEn freezes it.
				Time.timeScale=1;
				bala.destruirBalaYa=true;
				StartCoroutine(pausarTodoEn(1));
				unaVez=false;

				manejadorSonidosCamara.ganoNivel=true;
			

				if(soyNivelFantasy)
				analyticsManager.saveEvent (modoNivel, "Completed", PlayerPrefs.GetInt ("nivelFant").ToString ());
				if(soyNivelPorDinero && soyNivelDiario)
				analyticsManager.saveEvent (modoNivel, "Completed", PlayerPrefs.GetInt ("nivelDiar").ToString ());
				if(soyNivelPorDinero && !soyNivelDiario)
				analyticsManager.saveEvent (modoNivel, "Completed", PlayerPrefs.GetInt ("nivelDine").ToString ());
				if(modoNivel=="Normal")
				analyticsManager.saveEvent (modoNivel, "Completed", PlayerPrefs.GetInt ("nivel").ToString ()+"_"+PlayerPrefs.GetString ("area")); 
				analyticsManager.saveCustomDimension (2, PlayerPrefs.GetInt ("nivel").ToString ());
				analyticsManager.saveScreen ("Win");

			}//cierra si es la primera vez
			
			
			

			
			
			// At 2000 units per second, the panel covers 935 in about 0.47 s.
			if(movimiento<935)
				movimiento+=2000*Time.deltaTime;
			else
				movimiento=935;
			
			
			// The total starts counting only once the panel is in place. For example, with
			// recompensa 500 and a matching bonus of 200, it reaches 700 in about 0.7 s, and any
			// overshoot in the last frame is clamped.
			if(movimiento>934)
			{
				if(bonus>0)
				{
				if(bonusXTiroAl==indestructible.bonusSiDisparoAl)
				{
					if(sumaFinal<recompensa+bonus)
					sumaFinal+=1000*Time.deltaTime;
				
					if(sumaFinal>recompensa+bonus) 
					sumaFinal=recompensa+bonus;
				}
				else
				{
						if(sumaFinal<recompensa)
							sumaFinal+=1000*Time.deltaTime;
						
						if(sumaFinal>recompensa) 
							sumaFinal=recompensa;
				}
				}
				else
				{
						if(sumaFinal<recompensa)
							sumaFinal+=1000*Time.deltaTime;
						
						if(sumaFinal>recompensa) 
							sumaFinal=recompensa;
				}
				
				
				if(habilitoSalida==true && movimientoSalida<1400)
					movimientoSalida+=2000*Time.deltaTime;
				
				
				
			}
		}//cierra if ganoNivel==true
		//---------------GANO NIVEL---------arriba
		
		
		
		
		
		if(perdioNivel==true  && anuloPerdio==false) {
			// The once-only loss work mirrors the win's, but without energia or prey counting.
			if(unaVez==true)
			{
				anuloGano=true;
				Debug.Log("  >>>>>  PERDIO  <<<<<<<    llamo exitGame (linea 343 vidasYpuntos)");
				BxLib.BxAds.BxAds.GetInstance().ExitGame();
				
				
				if(soyNivelFantasy)
					analyticsManager.saveEvent (modoNivel, "Lost", PlayerPrefs.GetInt ("nivelFant").ToString ());
				if(soyNivelPorDinero && soyNivelDiario)
					analyticsManager.saveEvent (modoNivel, "Lost", PlayerPrefs.GetInt ("nivelDiar").ToString ());
				if(soyNivelPorDinero && !soyNivelDiario)
					analyticsManager.saveEvent (modoNivel, "Lost", PlayerPrefs.GetInt ("nivelDine").ToString ());
				if(modoNivel=="Normal")
				analyticsManager.saveEvent (modoNivel, "Lost", PlayerPrefs.GetInt ("nivel").ToString ()+"_"+PlayerPrefs.GetString ("area")); 
				analyticsManager.saveScreen ("Lose");

				manejadorLuzInfrarrojo.desactivar=true;
				efectoRayosXTextura.hacerComun=true;
					// On a loss, pausarTodoEn stops time 1 s after this. That is longer than the
					// 0.47 s slide, so the panel is in place first.
					StartCoroutine(pausarTodoEn(1.0f));
				unaVez=false;
				
				manejadorSonidosCamara.ganoNivel=true;
				
				
			}
			
			
			if(movimiento<935)
				movimiento+=2000*Time.deltaTime;
			else
				movimiento=935;
			

			
			
			if(movimiento>934)
			{
				if(sumaFinal<recompensa+bonus)
					sumaFinal+=1000*Time.deltaTime;
				
				if(sumaFinal>recompensa+bonus) sumaFinal=recompensa+bonus;
			}
				
			// movimientoSalida advances only after an exit click has set timeScale back to 1.
			if(habilitoSalida==true && movimientoSalida<1400)
				movimientoSalida+=2000*Time.deltaTime;
				
				
		}//cierra if perdio nivel
		
		
		
		
	}//cierra Update
	
	
	
	

	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Waits 2 scaled seconds before declaring the win. Update starts it again every frame while
	/// the win condition holds; each run sets the same value.
	/// </summary>
	public IEnumerator ganoElNivel()//ESTO ES PARA QUE CASI CUANDO MATA A LA PRESA empiece "GANO"  
	{
		yield return new WaitForSeconds(2);
		ganoNivel = true;
	}
	
	/// <summary>
	/// After the delay, a win waits for the total to finish, since it would stop counting once time
	/// is 0. A loss falls through at once.
	/// </summary>
	public IEnumerator pausarTodoEn(float segundos)//ESTO ES PARA QUE CASI CUANDO MATA A LA PRESA empiece "GANO"  
	{
		yield return new WaitForSeconds(segundos);
		// A win's total counts up in Update; time stops once it has reached its end.
		while(ganoNivel && !anuloGano && sumaFinal<recompensa+(bonus>0 && bonusXTiroAl==indestructible.bonusSiDisparoAl ? bonus : 0))
			yield return null;
		// Freezing time and enabling the buttons happen together, so no button can be used while
		// the panel still animates.
		Time.timeScale=0;
		habilitoNext=true;
		habBotonDesdFxAds=true;
	}
	

	
	
	/// <summary>
	/// Pays out and chooses the next scene by level type: daily, special mission or plain money
	/// levels; fantasy; or normal. Each case has its own PlayerPrefs flags.
	/// </summary>
	public IEnumerator salir()//
	{

		// WaitForSeconds uses scaled time, so this delay stalls if Time.timeScale is 0.
		yield return new WaitForSeconds(.7f);
		Debug.Log("entré a mi salir (linea353 vidasYpuntos)");
		if(soyNivelPorDinero)
		{
			if(soyNivelDiario)
				{
				Debug.Log(">>>>>>>>>>>>>>>>>>>>ENTRE A SALIR MENU DIARIO");
				if(ganoNivel)
				{
					// Money levels add the reward directly to dinero; fantasy and normal levels
					// instead store dineroAcobrar for the menu.
					PlayerPrefs.SetInt ("dinero", PlayerPrefs.GetInt ("dinero") + recompensa);
				
					PlayerPrefs.SetString("ganeNivelDiario","SI");
					Application.LoadLevel("menuMisionesDiarias");
					Debug.Log(">>>>>>>>>>>>>>>>>>>>ENTRE A GANO MENU DIARIO menuMisionesDiarias");
				}
				if(perdioNivel)
					Application.LoadLevel ("menuMisionesDiarias");
				
				}
			else
			{
				if(soyMisionEspecial)
				{
					
					if(ganoNivel)
					{
						PlayerPrefs.SetInt ("dinero", PlayerPrefs.GetInt ("dinero") + recompensa);
						
						PlayerPrefs.SetString("ganeNivel"+prefabGaneMision,"SI");
						
						Application.LoadLevel(nombreMenuVolver);
					}
					if(perdioNivel)
						Application.LoadLevel (nombreMenuVolver);
					

					
				}else
				{
			
					Debug.Log("salgo a menu niveles por plata, mando abajo banner (linea 355 vidasYpuntos)");
				if(ganoNivel)
				{
					PlayerPrefs.SetInt ("dinero", PlayerPrefs.GetInt ("dinero") + recompensa);
					Application.LoadLevel ("menuNivelesPlata");
				}
				if(perdioNivel)
				Application.LoadLevel ("menuNivelesPlata");
				}
			}
		}
		else
		{
			
			if(ganoNivel)
			{
				

			
				if(soyNivelFantasy)
				{
				
					GPservicesManejador.sumoUnDiamante();
					GPservicesManejador.sumoTrofeos(trofeosAdarGanaMenu1);
					Debug.Log("salgo a menu1 desde fantasy, mando abajo banner (linea 363 vidasYpuntos)");
					if(entregarDiamanteGana==true)
					PlayerPrefs.SetString("ganoDiamantes","SI");//en el menu me la tengo que retirar
					PlayerPrefs.SetInt ("nivelFantasy",PlayerPrefs.GetInt ("nivelFantasy")+1);
					PlayerPrefs.SetString("ganoNuevoNivel","SI");
					// Fantasy pays recompensa+bonus without checking the bonus match. The normal
					// branch below pays the counted sumaFinal, truncated to int.
					PlayerPrefs.SetInt("dineroAcobrar",recompensa+bonus);
					PlayerPrefs.SetInt("trofeosAcobrar",trofeosAdarGanaMenu1);
					Application.LoadLevel ("menu1");
					
					

				}
				else
				{
					
					if(entregarDiamanteGana==true)
					{
						PlayerPrefs.SetString("ganoDiamantes","SI");

						GPservicesManejador.sumoUnDiamante();
					}
					
					// A normal win advances the saved level by one, which also changes the scene
					// recargarNivel would load.
					PlayerPrefs.SetInt ("nivel",PlayerPrefs.GetInt ("nivel")+1);//esta
					PlayerPrefs.SetString("ganoNuevoNivel","SI");
					PlayerPrefs.SetInt("dineroAcobrar",(int)sumaFinal);//
					PlayerPrefs.SetInt("trofeosAcobrar",trofeosAdarGanaMenu1);
					GPservicesManejador.sumoTrofeos(trofeosAdarGanaMenu1);
					Application.LoadLevel ("menu1");
					
				}
			}//cierra if uno gano nivel
			
			if(perdioNivel)
			{
				if(soyNivelFantasy)
				{
					Debug.Log("salgo a menu1 desde fantasy, mando abajo banner(linea 382 vidasYpuntos)");
					Application.LoadLevel ("menu1");//perdié por tiempo
				}
				else
				Application.LoadLevel ("menuMuestraPresa");//perdié por tiempo
			}
			
		}
	}
	
	/// <summary>
	/// The scene name is the area plus the level number. For example, area "CALIFORNIA" and nivel 1
	/// load "CALIFORNIA1".
	/// </summary>
	public IEnumerator recargarNivel()
	{
		analyticsManager.saveScreen ("In-Game Levels");
		yield return new WaitForSeconds(.7f);	

		Application.LoadLevel (PlayerPrefs.GetString ("area")+ PlayerPrefs.GetInt ("nivel"));

	}	
	
	/// <summary>
	/// Raises alpha at 3 per second until it reaches at least 1; it stalls while timeScale is 0.
	/// </summary>
	public IEnumerator FadeIn()
	{
		
		float factor = 3.0f;
		
		while(alpha<1)
		{
			
			alpha+= Time.deltaTime*factor;
			yield return null;
			
		}
		
		
	}
	public IEnumerator FadeOut()
	{
		
		float factor = 3.0f;
		
		
		while(alpha>0)
		{
			alpha-= Time.deltaTime*factor;
			yield return null;
			
		}
		
	}
	
	/// <summary>
	/// Starts only FadeOutFast, which takes about a second from alpha 1.
	/// </summary>
	public void fadeINfadeOut()
	{
		
		
		StartCoroutine(FadeOutFast());
		
		
	}
	/// <summary>
	/// With a factor of 300, alpha reaches 1 within a frame or two at normal frame rates.
	/// </summary>
	public IEnumerator FadeInFast()
	{
		
		float factor = 300.0f;
		
		while(alpha<1)
		{
			alpha+= Time.deltaTime*factor;
			yield return null;
			
		}
		
		
	}
	public IEnumerator FadeOutFast()
	{
		float factor =1.0f;
		
		while(alpha>0)
		{
			
			alpha-= Time.deltaTime*factor;
			yield return null;
			
		}
		
	}



	/// <summary>
	/// Logs a "Left" event and loads the menu for the level type without paying out. Fantasy
	/// returns to menu1, money levels to their mission or money menu, and normal levels to
	/// menuMuestraPresa.
	/// </summary>
	public void escapePorExit()
	{
		Debug.Log("estoySaliendo escapePorExit() de vidasYpuntos");
		
		if(soyNivelFantasy)
			analyticsManager.saveEvent (modoNivel, "Left", PlayerPrefs.GetInt ("nivelFant").ToString ());
		if(soyNivelPorDinero && soyNivelDiario)
			analyticsManager.saveEvent (modoNivel, "Left", PlayerPrefs.GetInt ("nivelDiar").ToString ());
		if(soyNivelPorDinero && !soyNivelDiario)
			analyticsManager.saveEvent (modoNivel, "Left", PlayerPrefs.GetInt ("nivelDine").ToString ());
		if(modoNivel=="Normal")
		analyticsManager.saveEvent (modoNivel, "Left", PlayerPrefs.GetInt ("nivel").ToString ()+"_"+PlayerPrefs.GetString ("area")); 



		
		
		if(soyNivelFantasy ||soyNivelPorDinero)
		{
			
			if(soyNivelFantasy)
			{
				Application.LoadLevel ("menu1");
				
			}
			
			
			if(soyNivelPorDinero)
			{
				if(soyMisionEspecial)
					Application.LoadLevel(nombreMenuVolver);
				
				else
				if(soyNivelDiario)
				Application.LoadLevel ("menuMisionesDiarias");
				else
				Application.LoadLevel ("menuNivelesPlata");
			}
		}
		else
		{
		Application.LoadLevel ("menuMuestraPresa");
		}
	}
	/// <summary>
	/// pauseStatus is not read, so both leaving and returning to the app raise estaPausado during
	/// play.
	/// </summary>
	public void OnApplicationPause(bool pauseStatus) {
		if(ganoNivel==false && perdioNivel==false)
			estaPausado=true;
	}
	/// <summary>
	/// During play, Escape toggles the frozen exit dialog. After a result, it acts as Next or Exit,
	/// but only once the panel is in place and pausarTodoEn has enabled the buttons.
	/// </summary>
	public void apretoEscape()
	{
		analyticsManager.saveScreen ("Pause");

			if(perdioNivel==false && ganoNivel==false)
			{
				
				if(cartelSalir==false)
				{
					Debug.Log("TOCO ESCAPE >> llamo exitGame()");
					BxLib.BxAds.BxAds.GetInstance().ExitGame();//CUANDO ESTA JUGANDO ES PAUSA
					manejadorSonidosCamara.huboCargaArma=true;
					
					Time.timeScale=0;
					cartelSalir=true;
					
				}
				else
				{	
					Debug.Log("TOCO ESCAPE >> vuelvo de pausa llameo a enterGame()");
					BxLib.BxAds.BxAds.GetInstance().EnterGame();
					manejadorSonidosCamara.huboCargaArma=true;
					
					Time.timeScale=1;
					cartelSalir=false;
				}
				
			}
			else
			{
				if(ganoNivel==true)
				{
					// Repeats the Next button's steps from OnGUI.
					if(movimiento>=935 && habilitoNext==true && habBotonDesdFxAds==true)
					{
						//------BXLIB
						PlayerPrefs.SetInt ("yaCompro",0);
						Time.timeScale=1;	
						manejadorSonidosCamara.huboCargaArma=true;
					
						Debug.Log("toque boton >>>>> NEXT <<<<<< mando BANNER ABAJO porque gane y salgo a menu >> llamo a OnWin()");
						BxLib.BxAds.BxAds.GetInstance().SetBannerPosition(1);
						pritezoAdListener.saliendoNivel="SI";
						BxLib.BxAds.BxAds.GetInstance().OnWin();//CUANDO GANO SALIS AL MENU (AUN QUE SOLO SEA UN EVENTO
							
						
						habilitoSalida=true;
					}
				}
				if(perdioNivel==true)
				{
					// Repeats the loss panel's Exit button steps from OnGUI.
					if(movimiento>=935 && habilitoNext==true && habBotonDesdFxAds==true)
					{					
						Time.timeScale=1;	
						manejadorSonidosCamara.huboCargaArma=true;
						
						if(soyNivelPorDinero==false)
						{
							Debug.Log(">>toqué boton >>>>>EXIT<<<<< habiendo perdido>>BANNER QUEDA ARRIBA y llamo a >> OnLose (linea 158 vidasYpuntos)");
							BxLib.BxAds.BxAds.GetInstance().SetBannerPosition(0);
							BxLib.BxAds.BxAds.GetInstance().EnterGame();
							
							
							pritezoAdListener.saliendoNivel="SI";
							BxLib.BxAds.BxAds.GetInstance().OnLose();
							
						}
						
						
						
						else StartCoroutine(salir());
						
						habilitoSalida=true;
					}
				}
			}
			
			
	
		
	}
}
