/*
 * Draws a level-selection menu with Unity's immediate-mode GUI, scaled from a 1279x800 layout, in
 * one of two layouts picked by menuTipo1 or menuTipo2. Which level buttons can be clicked depends
 * on the "area" and "nivel" values in PlayerPrefs; locked ones get a dark bar or grey tint and a
 * padlock. A click stores the level in opcion, and a coroutine waits 0.4 s before loading the
 * matching scene. Update runs the timers that OnGUI reads: the reward banner countdown, the button
 * slide offsets and the black overlay's alpha. State is shared with other classes through static
 * flags: canvasSTORE hides the whole menu, manejadorSonidosCamara is told when to play sounds, and
 * pritezoAdListener reports a paid reward.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class menuNivelesArmaOngui : MonoBehaviour {
	public GUISkin menuSkin;
	public GUISkin menuSkinLetraChica;
	public float areaWidth;
	public float areaHeight;
	public string back;
	public string huntForMoney;
	public Texture carrito;
	public bool menuTipo1;
	public bool menuTipo2;
	public Texture fondoOscuro;
	public Texture fondoDatos;
	public Texture fondoBoton;
	public Texture marcoMetal;
	public Texture luz;
	public Texture movie;
	/// <summary>
	/// Start sets it to "MENUvisible" and leaving sets it to "SALIENDO". Update only advances
	/// movedor while it is "MENUvisible".
	/// </summary>
	public string estado;
	public float movedor;
	/// <summary>
	/// Shifts the whole inner menu area right by twice its value.
	/// </summary>
	public float movedorSalida;
	public Texture cristal,plata,trofeos,candadito,negro;
	/// <summary>
	/// Each offset is 0 while idle. A click sets it to 0.1 so that it becomes positive, and Update
	/// then adds 2000 per second, sliding that row off to the right; after 0.25 s it is about 500.
	/// </summary>
	public float movedorBoton1,movedorBoton2,movedorBoton3,movedorBoton4,movedorBoton5;
	public int pagoPorNivel1,pagoPorNivel2,pagoPorNivel3,pagoPorNivel4,pagoPorNivel5;
	public bool hacerFadeIn;
	public bool videoRecompensadoDisponible;
	/// <summary>
	/// Opacity of the full-screen black texture drawn last. FadeIn raises it toward 1, and Update
	/// lowers it while hacerFadeIn is set.
	/// </summary>
	public float alpha;
	/// <summary>
	/// Values 1 to 5 choose NIVELPLATA1 to NIVELPLATA5; any other value loads nothing.
	/// </summary>
	public int opcion;
	/// <summary>
	/// The reward banner shows while this is &gt;= 0, so a value of 0 still shows it until Update
	/// makes it negative.
	/// </summary>
	public float tiempoCartelRecompensa;
	public string enjoy_reward;
	public Texture tilde;
	
	public void OnGUI(){
		// On a 1920x1080 screen this gives about 1.50 horizontally and 1.35 vertically, so every
		// later Rect is in 1280x800 design units.
		var escalaX = Screen.width / 1279.0f;
		var escalaY = Screen.height / 800.0f;
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(escalaX, escalaY, 1));		
		
		GUI.skin=menuSkin;
		var x = Screen.width * 0 - escalaX * .5f ;
		var y = Screen.height * 0- escalaY * .05f;
		// Matched by the EndArea at the end of OnGUI, outside the store check, so both paths close
		// it.
		GUILayout.BeginArea(new Rect(x,y,areaWidth,areaHeight));	
	
		// While the store is open, nothing but this outer area is drawn; the store tile in the
		// second layout sets this flag.
		if(canvasSTORE.STOREhabilitado==false){	
			GUI.DrawTexture(new Rect(0,0,1280,800), fondoOscuro);
			GUI.DrawTexture(new Rect(0,0,1280,800), fondoOscuro);
			// Drawing the same texture three times deepens the darkening if the texture is partly
			// transparent.
			GUI.DrawTexture(new Rect(0,0,1280,800), fondoOscuro);		
			GUI.DrawTexture(new Rect(0,80,1280,60), fondoDatos);
			GUI.DrawTexture(new Rect(0,5,1280,60),fondoDatos);
			// Closed by the EndArea just after the back button.
			GUILayout.BeginArea(new Rect(0+2*movedorSalida,0,1280,900));
			GUI.Label(new Rect(170,85,1280,60),"                        "+huntForMoney);
		
			if(menuTipo1){
			
				GUI.DrawTexture(new Rect(200+movedorBoton1,220,800,60),fondoDatos);
				GUI.DrawTexture(new Rect(200+movedorBoton2,320,800,60),fondoDatos);
				GUI.DrawTexture(new Rect(200+movedorBoton3,420,800,60),fondoDatos);
				GUI.DrawTexture(new Rect(200+movedorBoton4,520,800,60),fondoDatos);	
				GUI.DrawTexture(new Rect(200+movedorBoton5,620,800,60),fondoDatos);
				
				// An invisible button laid over the bar texture. Its labels are drawn after it so
				// that the text shows on top.
				if(GUI.Button(new Rect(200+movedorBoton1,220,800,60),"")){
					opcion=1;
					movedorBoton1=0.1f;
					manejadorSonidosCamara.huboCargaArma=true;
					StartCoroutine(salirHaciaNivelPlata());
				}
				
				GUI.Label(new Rect(200+movedorBoton1,220,800,60),"   L I T L E  D E E R ");
				GUI.Label(new Rect(700+movedorBoton1,223,800,60),"+  $ "+pagoPorNivel1);
				GUI.DrawTexture(new Rect(900+movedorBoton1,210,80,80),plata);
				
				
				// && binds tighter than ||, so row 2 unlocks for CALIFORNIA only when nivel > 10,
				// or for any of CANADA, ALASKA or TERRANOVA. CALIFORNIA with nivel 10 stays
				// locked.
				if(PlayerPrefs.GetString("area")=="CALIFORNIA"&&PlayerPrefs.GetInt("nivel")>10 ||PlayerPrefs.GetString("area")=="CANADA" ||PlayerPrefs.GetString("area")=="ALASKA"
				||PlayerPrefs.GetString("area")=="TERRANOVA")
				{
					if(GUI.Button(new Rect(200+movedorBoton2,323,800,60),"")){
						opcion=2;
						movedorBoton2=0.1f;
						manejadorSonidosCamara.huboCargaArma=true;
						StartCoroutine(salirHaciaNivelPlata());
					}
			
				}
				else{
				
					// A locked row gets no button, so it cannot be clicked; it only gets a dark
					// strip and a padlock.
					GUI.DrawTexture(new Rect(200,330,800,30),fondoOscuro);
					GUI.DrawTexture(new Rect(200,330,800,30),fondoOscuro);
					GUI.DrawTexture(new Rect(200,330,800,30),fondoOscuro);
					
					GUI.DrawTexture(new Rect(175,320,80,60), candadito);
				
				}
				
				// Labels are drawn whether or not the row is locked.
				GUI.Label(new Rect(200+movedorBoton2,323,800,60),"   G R A N D  W H I T E ");
				GUI.Label(new Rect(700+movedorBoton2,323,800,60),"+  $ "+pagoPorNivel2);
				GUI.DrawTexture(new Rect(900+movedorBoton2,310,80,80),plata);
				
	
				if(PlayerPrefs.GetString("area")=="CANADA"||PlayerPrefs.GetString("area")=="ALASKA"
				||	PlayerPrefs.GetString("area")=="TERRANOVA")
				{
					if(GUI.Button(new Rect(200+movedorBoton3,423,800,60),"")){
						opcion=3;
						movedorBoton3=0.1f;
						manejadorSonidosCamara.huboCargaArma=true;
						StartCoroutine(salirHaciaNivelPlata());
					}
			
				}
				else{
					GUI.DrawTexture(new Rect(200,430,800,30),fondoOscuro);
					GUI.DrawTexture(new Rect(200,430,800,30),fondoOscuro);
					GUI.DrawTexture(new Rect(200,430,800,30),fondoOscuro);
					
					GUI.DrawTexture(new Rect(175,420,80,60), candadito);
					
				}
				
				
				GUI.Label(new Rect(200+movedorBoton3,423,800,60),"   A N G R Y  B E E R  ");
				GUI.Label(new Rect(700+movedorBoton3,423,800,60),"+  $ "+pagoPorNivel3);
				GUI.DrawTexture(new Rect(900+movedorBoton3,405,80,80),plata);
				
				
				if(PlayerPrefs.GetString("area")=="ALASKA"||PlayerPrefs.GetString("area")=="TERRANOVA")
				{
					if(GUI.Button(new Rect(200+movedorBoton4,523,800,60),"")){
						opcion=4;
						movedorBoton4=0.1f;
						manejadorSonidosCamara.huboCargaArma=true;
						StartCoroutine(salirHaciaNivelPlata());
					}
					
				}
				else{
					GUI.DrawTexture(new Rect(200,530,800,30),fondoOscuro);
					GUI.DrawTexture(new Rect(200,530,800,30),fondoOscuro);
					GUI.DrawTexture(new Rect(200,530,800,30),fondoOscuro);
					
					GUI.DrawTexture(new Rect(175,520,80,60), candadito);
				
				}
				
				GUI.Label(new Rect(200+movedorBoton4,523,800,60),"   T H E  E X P E R T ");
				GUI.Label(new Rect(700+movedorBoton4,523,800,60),"+  $ "+pagoPorNivel4);
				GUI.DrawTexture(new Rect(900+movedorBoton4,505,80,80),plata);
				
				
				if(PlayerPrefs.GetString("area")=="TERRANOVA")
				{
					if(GUI.Button(new Rect(200+movedorBoton5,623,800,60),"")){
						opcion=5;
						movedorBoton5=0.1f;
						manejadorSonidosCamara.huboCargaArma=true;
						StartCoroutine(salirHaciaNivelPlata());
					}
					
				}
				else{
					GUI.DrawTexture(new Rect(200,630,800,30),fondoOscuro);
					GUI.DrawTexture(new Rect(200,630,800,30),fondoOscuro);
					GUI.DrawTexture(new Rect(200,630,800,30),fondoOscuro);
					
					GUI.DrawTexture(new Rect(175,620,80,60), candadito);
				}
				GUI.Label(new Rect(200+movedorBoton5,623,800,60),"   I M P O S S I B L E  ");
				GUI.Label(new Rect(700+movedorBoton5,623,800,60),"+  $ "+pagoPorNivel5);
				GUI.DrawTexture(new Rect(900+movedorBoton5,605,80,80),plata);
			}
		
			// The second layout, a grid of tiles inside its own area offset by (40,165).
			if(menuTipo2)
			{
				GUILayout.BeginArea(new Rect(40,165,1280,800));
				GUI.DrawTexture(new Rect(230,0,170,250), fondoBoton);
				
				// The first tile is always enabled.
				if(GUI.Button(new Rect(230,0,170,250),"")) {
					StartCoroutine(FadeIn());		
					opcion=1;
					manejadorSonidosCamara.huboCargaArma=true;
					StartCoroutine(salirHaciaNivelPlata());
				}
				
				GUI.DrawTexture(new Rect(330,200,70,60),plata);
				GUI.Label(new Rect(275,198,100,50),pagoPorNivel1.ToString());
				
				
				if(PlayerPrefs.GetString("area")=="TERRANOVA"||PlayerPrefs.GetString("area")=="ALASKA"||PlayerPrefs.GetString("area")=="CANADA"){
					GUI.color=Color.white;
					if(GUI.Button(new Rect(420,0,170,250),"")) {
						StartCoroutine(FadeIn());
						opcion=2;
						manejadorSonidosCamara.huboCargaArma=true;
						StartCoroutine(salirHaciaNivelPlata());
					}
					GUI.DrawTexture(new Rect(420,0,170,250), fondoBoton);			
					GUI.DrawTexture(new Rect(520,200,70,60),plata);
					GUI.Label(new Rect(455,198,100,50),pagoPorNivel2.ToString());
					
				}
				else{
					// GUI.color persists across draws, so it is switched to white for the padlock
					// and back to grey for the rest.
					GUI.color=(Color.grey);
					GUI.DrawTexture(new Rect(420,0,170,250), fondoBoton);			
					GUI.DrawTexture(new Rect(520,200,70,60),plata);
					
					GUI.color=Color.white;
					GUI.DrawTexture(new Rect(380,10,160,130),candadito);
					GUI.color=(Color.grey);
					GUI.Label(new Rect(455,198,100,50),pagoPorNivel2.ToString());
		
				}
				
				
				// In this layout tile 3 needs ALASKA or TERRANOVA, while the first layout's row 3
				// also accepts CANADA.
				if(PlayerPrefs.GetString("area")=="TERRANOVA"||PlayerPrefs.GetString("area")=="ALASKA"){
					GUI.color=Color.white;
					if(GUI.Button(new Rect(230,260,170,250),"")) {
				
						StartCoroutine(FadeIn());
						opcion=3;
						manejadorSonidosCamara.huboCargaArma=true;
						StartCoroutine(salirHaciaNivelPlata());
					}
					GUI.DrawTexture(new Rect(230,260,170,250), fondoBoton);
					GUI.DrawTexture(new Rect(330,450,70,60),plata);
					GUI.Label(new Rect(260,450,100,50),pagoPorNivel3.ToString());
				}else{
					GUI.color=Color.grey;
					GUI.DrawTexture(new Rect(230,260,170,250), fondoBoton);
					GUI.DrawTexture(new Rect(330,450,70,60),plata);
					GUI.Label(new Rect(260,450,100,50),pagoPorNivel3.ToString());
				
				
					GUI.color=Color.white;
					GUI.DrawTexture(new Rect(190,270,160,130),candadito);
					GUI.color=Color.grey;
				}
				
				
				// Opens the store; from the next OnGUI the menu body is skipped.
				if(GUI.Button(new Rect(420,255,170,265),"")){
				 manejadorSonidosCamara.huboCargaArma=true;
				 canvasSTORE.STOREhabilitado=true;
				}
			
				GUI.color=Color.white;
				GUI.DrawTexture(new Rect(420,255,170,265),marcoMetal);
				
				GUI.DrawTexture(new Rect(310,180,400,400), luz);
				
				GUI.DrawTexture(new Rect(470,300,80,80), plata);
				GUI.DrawTexture(new Rect(490,330,80,80), plata);
				GUI.DrawTexture(new Rect(450,340,80,80), plata);
				
				GUI.DrawTexture(new Rect(470,420,60,60), carrito);
				
				// This layout has no tile for option 4.
				if(PlayerPrefs.GetString("area")=="TERRANOVA")
				{
					GUI.color=Color.white;
					if(GUI.Button(new Rect(610,0,300,510),"")) {
						StartCoroutine(FadeIn());
						opcion=5;
						manejadorSonidosCamara.huboCargaArma=true;
						StartCoroutine(salirHaciaNivelPlata());
					}
					GUI.DrawTexture(new Rect(610,0,300,510), fondoBoton);			
					GUI.DrawTexture(new Rect(840,450,70,60),plata);
					GUI.Label(new Rect(770,450,100,50),pagoPorNivel5.ToString());
				}else{
					GUI.color=Color.grey;
					GUI.DrawTexture(new Rect(610,0,300,510), fondoBoton);			
					GUI.DrawTexture(new Rect(840,450,70,60),plata);
					GUI.Label(new Rect(770,450,100,50),pagoPorNivel5.ToString());
					
				
					GUI.color=Color.white;
					GUI.DrawTexture(new Rect(510,10,340,280),candadito);
					GUI.color=Color.grey;
				
				}
				
				
				// Resets the tint so that the shared bar and overlay below are not greyed.
				GUI.color=Color.white;
				GUILayout.EndArea();
			
			}
			
			
			GUILayout.BeginArea(new Rect(0,0,1280,900));
			GUI.skin = menuSkinLetraChica;
			GUI.color = Color.white;
			GUI.DrawTexture(new Rect(0,5,1280,60),fondoDatos);
			GUI.DrawTexture(new Rect(1153,14,50,40),plata);
			// The money total is read from PlayerPrefs "dinero" on every OnGUI call, so outside
			// changes show at once.
			GUI.Label(new Rect(1060,15,90,40),""+PlayerPrefs.GetInt("dinero"));
			GUI.skin = menuSkin;
			GUILayout.EndArea();
			
			GUI.skin = menuSkin;
			// Same exit path as the Escape key: fade, sound flag, state "SALIENDO", then load
			// "menu1" after 0.4 s.
			if(GUI.Button(new Rect(0,5,200,60),"| "+back+" |")){
				StartCoroutine(FadeIn());
				manejadorSonidosCamara.huboCargaArma=true;
				estado="SALIENDO";	
				StartCoroutine(salirHaciaMenuNiveles());
			}
			
			GUILayout.EndArea();
		
			// Reward banner, shown for about one second after pritezoAdListener reports a payment.
			if(tiempoCartelRecompensa>=0){
				
				GUI.DrawTexture(new Rect(400,150,500,500),marcoMetal);
				GUI.DrawTexture(new Rect(400,150,500,500),marcoMetal);
				GUI.DrawTexture(new Rect(400,150,500,500),marcoMetal);	
				
				GUI.Label(new Rect(500,200,400,200),enjoy_reward);
				
				GUI.DrawTexture(new Rect(100,-80,1000,1000),luz);
				
				GUI.DrawTexture(new Rect(630,320,200,200),plata);
				GUI.DrawTexture(new Rect(490,300,200,200),plata);
				GUI.DrawTexture(new Rect(530,380,200,200),plata);
				GUI.DrawTexture(new Rect(650,380,200,200),tilde);	
			}
			
			// Drawn last with the fade alpha. At 2000x1000 it covers past the 1280x800 design
			// area.
			GUI.color = new Color(1, 1, 1, alpha);  
			GUI.DrawTexture(new Rect(0, 0, 2000, 1000), negro); 
		}
		
		GUILayout.EndArea();
	}


	/// <summary>
	/// Fetches localized labels from the ad library, records whether a rewarded ad is available,
	/// marks in PlayerPrefs that no level is active, and resets the fade and slide state.
	/// </summary>
	public void Start () {
	
		
		back=BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("back");
		huntForMoney=BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("hunt_for_money");
	
		if(BxLib.BxAds.BxAds.GetInstance().IsRewardedAdAvailableToShow()){
			Debug.Log("chequeo en start si hay video recompensado disponible y HAY (linea 370 menuNivelesArmaOngui.js) ");			
		
			videoRecompensadoDisponible=true;
		}else{
			videoRecompensadoDisponible=false;
			Debug.Log("chequeo en start si hay video recompensado disponible y NO HAY (linea 322 menuNivelesArmaOngui.js) ");	
			}
		alpha = 0; 
		PlayerPrefs.SetString("estoyEnNivel","NO");
		estado="MENUvisible";
		movedor=0;
		movedorSalida=0;
	}
	

	public void Update () {
		
	
		
		if(tiempoCartelRecompensa>=0)tiempoCartelRecompensa-=Time.deltaTime;
	
		// The static flag is cleared after it is read, so each payment plays the purchase sound
		// and starts the one-second banner only once.
		if(pritezoAdListener.pagoPlata){
			manejadorSonidosCamara.compra=true;
			tiempoCartelRecompensa=1;
			pritezoAdListener.pagoPlata = false;
		}
		
		
		if(hacerFadeIn){
			// Lowers alpha by 2 per second and clamps it at 0, clearing the overlay.
			if(alpha>=0)alpha-=2*Time.deltaTime;
			if(alpha<0)alpha=0;
				
		}
		
		// Escape is ignored while the store is open, so it does not leave the menu from under the
		// store.
		if(canvasSTORE.STOREhabilitado == false)if(Input.GetKeyDown (KeyCode.Escape)){
			StartCoroutine(FadeIn());
			manejadorSonidosCamara.huboCargaArma=true;
			estado="SALIENDO";	
			StartCoroutine(salirHaciaMenuNiveles());
		}
		
		// Rises at 1700 per second and is clamped to 750, which takes about 0.44 s.
		if(estado=="MENUvisible")if(movedor<750)movedor+=1700*Time.deltaTime;
		if(estado=="MENUvisible")if(movedor>750)movedor=750;
		
		if(movedorBoton1>0)movedorBoton1+=2000*Time.deltaTime;
		if(movedorBoton2>0)movedorBoton2+=2000*Time.deltaTime;
		if(movedorBoton3>0)movedorBoton3+=2000*Time.deltaTime;
		if(movedorBoton4>0)movedorBoton4+=2000*Time.deltaTime;
		if(movedorBoton5>0)movedorBoton5+=2000*Time.deltaTime;
	}
	
	
	
	 /// <summary>
	 /// Raises alpha by 5 per second, reaching 1 in about 0.2 s. If hacerFadeIn is also set, Update
	 /// takes 2 per second off, for a net rise of 3 per second.
	 /// </summary>
	 public IEnumerator FadeIn() {
	  float fadeSpeed=5;
	  while(alpha < 1) {
		alpha += (Time.deltaTime * fadeSpeed);
		yield return null;
	  }
	 }
	 public IEnumerator FadeOut() {
	  float fadeSpeed=5;
	  while(alpha > 0) {
		alpha -= (Time.deltaTime * fadeSpeed);
		yield return null;
	  }
	 }
	 
	  
	 /// <summary>
	 /// The 0.4 s wait lets the fade, about 0.2 s, finish before the "menu1" scene is loaded by
	 /// name.
	 /// </summary>
	 public IEnumerator salirHaciaMenuNiveles(){
		yield return new WaitForSeconds(.4f);

		Application.LoadLevel("menu1");
		
	 }
	 
	 
	 /// <summary>
	 /// Tells the ad library a game is starting and sets the banner position before the wait.
	 /// opcion is read after the wait, so its value at that moment decides which scene loads.
	 /// </summary>
	 public IEnumerator salirHaciaNivelPlata(){

		BxLib.BxAds.BxAds.GetInstance().EnterGame();
		Debug.Log("mande banner para arriba y entergame() estoy entrando a nivel linea390 menuNivelesArmaOngui");
		
		BxLib.BxAds.BxAds.GetInstance().SetBannerPosition(0);
		yield return new WaitForSeconds(.4f);
		
		if(opcion==1)Application.LoadLevel("NIVELPLATA1");
		if(opcion==2)Application.LoadLevel("NIVELPLATA2");
		if(opcion==3)Application.LoadLevel("NIVELPLATA3");
		if(opcion==4)Application.LoadLevel("NIVELPLATA4");
		if(opcion==5)Application.LoadLevel("NIVELPLATA5");
	 }
	 
	 
}
