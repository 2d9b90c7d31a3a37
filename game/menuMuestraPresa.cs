/*
 * Shows the briefing screen for the current hunting area and level, both read from PlayerPrefs,
 * and then leaves either to the level scene or back to the main menu. Start turns the area and
 * level into a target description, a reward and an optional bonus for a specific shot. When a
 * level counter reaches 11, Start moves on to level 1 of the next area, and it writes the reward
 * and bonus back to PlayerPrefs and to a static field. Update animates the pulse, danger-icon and
 * slide values and switches on the preview animals, and OnGUI draws everything from those fields
 * in a 1279×800 virtual space. The estado string gates both methods ("MENUvisible" while browsing,
 * "SALIENDO" once leaving), and alpha drives a full-screen black fade that OnGUI and the two fade
 * coroutines share.
 */
using UnityEngine;
using System.Collections;
using BxLib.BxAds;

[System.Serializable]
public class menuMuestraPresa : MonoBehaviour {
	
	public GUISkin menuSkin;
	public GUISkin menuSkinLetraChica;
	public GUISkin menuSkinLetraGrande;
	
	public float areaWidth;
	public float areaHeight;
	
	/// <summary>
	/// Set in Start when the app language is "de" or "it"; its only effect here is to start the
	/// go_hunt label 30 px further left (978 instead of 1008).
	/// </summary>
	public bool aleman;
	
	/// <summary>
	/// These localized strings are overwritten in Start from the BxAds language table, each by the
	/// key of the same name, so values set in the Inspector do not survive.
	/// </summary>
	public string go_hunt;
	public string kill;
	public string littleDeer;
	public string oldDeer;
	public string dangerBear;
	public string boar;
	public string whiteDeer;
	public string and;
	public string _a;
	public string buy;
	
	/// <summary>
	/// True only when BonusPor ends up as a known shot type (heart, lung or brain); it decides
	/// whether OnGUI draws the bonus panel.
	/// </summary>
	public bool hayBonusXdisparo;
	public string infrared;
	public string MuestroBonusPor;
	
	public GameObject ciervo1;
	public GameObject ciervo2;
	public GameObject ciervo3;
	
	/// <summary>
	/// Price of the infrared upgrade offer; 0 hides the panel. Start sets it to 450 only on
	/// California level 7 when "yaCompro" is not 10, and a purchase resets it to 0.
	/// </summary>
	public int vendoAumentoInfraX;
	
	public GameObject ciervoOrejon1;
	public GameObject jabali1;
	public Texture boton;
	public GameObject oso1;
	public Texture fondoBlanco;
	public Texture danger;
	public Texture flecha;
	public string nivel;
	public float contador;
	/// <summary>
	/// Screen state: "MENUvisible" after Start, "SALIENDO" once the hunt button or Escape is
	/// pressed. OnGUI draws the menu in both states, and Update uses it to choose which slide
	/// offset to advance.
	/// </summary>
	public string estado;
	/// <summary>
	/// Grows by 2000 per second while the menu is visible until it reaches at least 750, and feeds
	/// the vertical offset of the sliding area in OnGUI.
	/// </summary>
	public float movedor;
	
	public Texture negro;
	public Texture fondoDatos;
	public Texture candadito;
	public Texture estrella;
	public Texture iconBonusShot;
	public Texture add;
	public Texture plata;
	public Texture trofeos;
	
	public bool peligroso;
	
	public string playHacia;
	
	/// <summary>
	/// Grows by 2000 per second without limit once estado is "SALIENDO", and is added to the same
	/// sliding offset as movedor.
	/// </summary>
	public float movedorSalida;
	
	public string nombrePresa;
	/// <summary>
	/// Number of preview animals; for "CIERVO" levels, Update activates one, two or three deer
	/// objects based on this count.
	/// </summary>
	public int cantidadPresas;
	public int velocidadPresa;
	public int premioPresa;
	public int bonusX;
	public string idioma;
	public int costoArma;
	
	/// <summary>
	/// Pulse size of the danger icon, which bounces between 0 and 10 with signo (+1 or -1) as its
	/// current direction.
	/// </summary>
	public float escaladorDanger;
	public int signo;
	
	public string tipoPresa;
	
	/// <summary>
	/// Advances by 2 per second and wraps to 0 once it passes 1, so it cycles about twice per
	/// second.
	/// </summary>
	public float movedor11;
	
	public int reward;
	/// <summary>
	/// Bonus shot type for the level: "X" means no bonus, and "disparoCorazon", "disparoPulmon" or
	/// "disparoCerebro" select the heart, lung or brain label.
	/// </summary>
	public string BonusPor;
	public int armaNumero;
	
	/// <summary>
	/// Opacity of the black full-screen overlay drawn last in OnGUI; it starts at 1 and the fade
	/// coroutines move it toward 0 or 1.
	/// </summary>
	public float alpha;
	
	public string nombreArea;
	
	public string heart;
	public string lung;
	public string brain;
	public string you_need_powerful_gun;
	
	/// <summary>
	/// Phase of the button glow, advancing 2 per second and reset to 0 after passing 120 (about 60
	/// seconds); alphaEfectoBoton is its sine, so it ranges from -1 to 1.
	/// </summary>
	public float contadorLuz;
	public float alphaEfectoBoton;
	public Texture LuzEfectoBoton;
	
	public GameObject rayitoRojo;
	public GameObject rayitoGastado;

	/// <summary>
	/// Draws the whole screen each GUI event from fields that Start and Update prepare; the only
	/// state it changes is through the hunt button (estado, coroutine start) and the infrared
	/// purchase button.
	/// </summary>
	void OnGUI () {
		
		float widthScale;
		float heightScale;
		
		// Scales the 1279×800 design layout to the real screen. For example, 1920×1200 gives
		// widthScale ≈ 1.501 and heightScale 1.5, so every Rect below is in design units.
		widthScale = Screen.width / 1279.0f;
		heightScale = Screen.height / 800.0f;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (widthScale, heightScale, 1.0f));
		
		// ********************************** TODOS LOS MENUS  *********************************
		GUI.skin = menuSkin;        
        
		// Both terms multiplied by 0 vanish, so the area begins slightly left of and above the
		// origin, at (-widthScale·0.5, -heightScale·0.05).
		float x = Screen.width * 0 - widthScale * 0.5f;
        float y = Screen.height * 0 - heightScale * 0.05f;

        GUILayout.BeginArea(new Rect(x, y, areaWidth, areaHeight));
			
			// The white background covers the full design canvas before any menu content is drawn
			// over it.
			GUI.DrawTexture(new Rect(0, 0, 1280, 800), fondoBlanco);
			
			// The menu stays drawn while "SALIENDO", so it is still on screen during the exit
			// delay and fade.
			if (estado == "MENUvisible" || estado == "SALIENDO"){ // ***************************** MENU VISIBLE *********************************
                GUILayout.BeginArea(new Rect(0, 0 - 550 + movedor + movedorSalida, 1280, 900)); // *** Area que sube 
                    GUILayout.EndArea();
				
				GUILayout.BeginArea(new Rect(0, 0, 1280, 900)); // *** LETRA GRANDE GOOONG
						GUI.skin = menuSkinLetraGrande;
						GUI.Label(new Rect(30, 70, 900, 80), nombreArea);
						GUI.skin = menuSkin;
					GUILayout.EndArea();
				
				GUILayout.BeginArea(new Rect(0, 0, 1280, 900)); /// *** MENU CARDS
					GUI.color = Color.white;
				
				GUILayout.EndArea();
				
                GUILayout.BeginArea(new Rect(0, 0, 1280, 900)); // *** PEQUENAS PAGINA PRESA
						GUI.skin = menuSkinLetraChica;
						
						// LETRAS AVISO DE PELIGRO
						if (peligroso){
							GUI.color = Color.yellow;
							GUI.Label(new Rect(20, 650, 1000, 60), you_need_powerful_gun);
							// The icon grows by escaladorDanger and moves left and up by 0.7 of
							// it. At the peak of 10 the Rect is (73, 443, 210, 210); at 0 it is
							// (80, 450, 200, 200).
							GUI.DrawTexture(new Rect(80 - (escaladorDanger * 0.7f), 450 - (escaladorDanger * 0.7f), 200 + (escaladorDanger * 1), 200 + (escaladorDanger * 1)), danger);
							GUI.color = Color.white;
						}
					GUI.skin = menuSkin;
				GUILayout.EndArea();
				
                GUILayout.BeginArea(new Rect(0, 0, 1280, 900)); // *** LETRA CHICA
						// Strip along the bottom behind the target text, the reward and the hunt
						// button.
						GUI.DrawTexture(new Rect(0, 690, 1280, 100), fondoDatos);
						
						GUI.DrawTexture(new Rect(970, 700, 300, 77), boton);
						// The glow texture is stacked three times at the same alpha so the pulse
						// reads stronger; a negative sine value makes it fade out in that part of
						// the cycle.
						GUI.color = new Color(1, 1, 1, alphaEfectoBoton);
						GUI.DrawTexture(new Rect(970, 700, 300, 77), LuzEfectoBoton);
						GUI.DrawTexture(new Rect(970, 700, 300, 77), LuzEfectoBoton);
						GUI.DrawTexture(new Rect(970, 700, 300, 77), LuzEfectoBoton);
						GUI.color = Color.white;
						GUI.color = Color.yellow;
						
						// The button is still drawn while SALIENDO; a click then starts no second exit.
						if (GUI.Button(new Rect(980, 695, 300, 90), string.Empty) && estado != "SALIENDO") { 
							
							GUI.color = Color.white;
							
							estado = "SALIENDO";
							
							manejadorSonidosCamara.ganoNivel = true; // para que la cmara no haga ruidos raros al cambiar de escena
							Debug.Log("METO enterGame() ESTOY ENTRANDO A NIVEL (linea 166 menuMuestraPresa)");
							// salirDeMenu spends one energy point and loads the level scene, or
							// flags that no energy is left.
							StartCoroutine(salirDeMenu());
						}
						
						GUI.color = Color.black;
						// The label is drawn after the invisible button so the text sits on top of
						// the button texture.
						if (aleman) GUI.Label(new Rect(978, 713, 350, 60), go_hunt);
						else GUI.Label(new Rect(1008, 713, 350, 60), go_hunt);
						
						GUI.color = Color.yellow;
						GUI.skin = menuSkinLetraChica;
						// nombrePresa already carries the counts, for example "2x " plus the
						// localized white deer name.
						GUI.Label(new Rect(10, 695, 1000, 60), kill+" "+nombrePresa);
						GUI.color = Color.white;
						
						// reward is the base payout set for the level in Start, shown next to the
						// silver coin icon.
						GUI.Label(new Rect(65, 735, 350, 60), reward.ToString());
						
						GUI.DrawTexture(new Rect(130, 725, 60, 60), plata);
						
						
						// The bonus panel uses local coordinates inside a 600×400 area anchored at
						// (410, 690).
						if (hayBonusXdisparo){ // ** BONUS POR DISPARO ***
							
							GUILayout.BeginArea(new Rect (410, 690, 600, 400));
								
								// 1 minus the sine ranges from 0 to 2, so this glow peaks when the
								// hunt button's glow is at its lowest and the two pulse out of
								// phase.
								GUI.color = new Color(1, 1, 1, 1-alphaEfectoBoton);
								GUI.DrawTexture(new Rect(230, 4, 300, 90), LuzEfectoBoton);
								GUI.DrawTexture(new Rect(230, 4, 300, 90), LuzEfectoBoton);
								
								GUI.color = Color.white;
								GUI.Label(new Rect(340, 12, 350, 60), MuestroBonusPor);
								GUI.DrawTexture(new Rect(360, 45, 40, 40), plata);
								GUI.color = Color.yellow;
								GUI.Label(new Rect(415, 45, 350, 60), bonusX.ToString());
								
								GUI.color = Color.white;
								GUI.DrawTexture(new Rect(250, 5, 80, 80), iconBonusShot);
							GUILayout.EndArea();
						}
						
						
						
						// The offer panel shows only while a price is set, which Start limits to
						// California level 7 before a purchase.
						if (vendoAumentoInfraX > 0){
							GUILayout.BeginArea(new Rect (700, 90, 600, 400));
								
								GUI.color = new Color(1, 1, 1, 1-alphaEfectoBoton);
								GUI.DrawTexture(new Rect(310, 18, 60, 60), add);
								
								GUI.DrawTexture(new Rect(300, 4, 275, 90), LuzEfectoBoton);
								GUI.DrawTexture(new Rect(300, 4, 275, 90), LuzEfectoBoton);
								GUI.DrawTexture(new Rect(300, 4, 275, 90), LuzEfectoBoton);
								GUI.DrawTexture(new Rect(300, 4, 275, 90), LuzEfectoBoton);
								GUI.color = Color.white;
								GUI.color = Color.white;
								GUI.color = new Color(1, 1, 1, 1-alphaEfectoBoton);
								
								// The purchase below adds 1 to "tiempoDeInfrarrojo", which matches
								// the "1s " prefix.
								GUI.Label(new Rect(380, 14, 350, 60), "1s "+infrared); // vision infrarroja
								GUI.DrawTexture(new Rect(400, 50, 40, 40), plata);
								GUI.color = Color.yellow;
								
								GUI.color = new Color(0.7f, 0.6f, 3, 1-alphaEfectoBoton);
								GUI.Label(new Rect(455, 50, 350, 60), vendoAumentoInfraX.ToString());
								
								// The invisible button covers the same 275×90 rect as the glow
								// textures, so a click anywhere on the panel buys.
								if (GUI.Button(new Rect(300, 4, 275, 90), string.Empty)){
									
									manejadorSonidosCamara.ganoNivel = true;
									
									// A PlayerPrefs key that does not exist yet reads as 0, so the
									// first purchase stores 1.
									PlayerPrefs.SetInt("tiempoDeInfrarrojo", PlayerPrefs.GetInt("tiempoDeInfrarrojo")+1); 
									PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") - vendoAumentoInfraX); 
									// The marker makes Start skip the offer when this level's menu
									// loads again.
									PlayerPrefs.SetInt("yaCompro", 10); // 10 indica que en este nivel ya compro
									// Zeroing the price hides the panel from the next GUI pass and
									// stops repeat purchases in this visit.
									vendoAumentoInfraX = 0;
								}
								
								GUI.color = Color.white;
							GUILayout.EndArea();
						}
                    GUILayout.EndArea();
            }
			
			// The overlay is drawn last with a size of 2000×1000 so it covers the whole canvas at
			// any fade level; at alpha 0 it is invisible.
			GUI.color = new Color(1, 1, 1, alpha);
		GUI.DrawTexture(new Rect(0, 0, 2000, 1000), negro);
        GUILayout.EndArea();
	}
	
	
    /// <summary>
    /// Setup runs once: localized strings, fade-out, global resets, then the area and level lookup
    /// and the bonus bookkeeping, in that order. The lookup uses the localized names, and the
    /// bookkeeping needs BonusPor, bonusX and reward from the lookup.
    /// </summary>
    void Start() {
		
		analyticsManager.saveScreen("menu_ShowTraget");
		
		// Two separate checks give the same result for "de" or "it".
		if (BxAds.GetInstance().GetApplicationLanguage() == "de") aleman = true;
       	if (BxAds.GetInstance().GetApplicationLanguage() == "it") aleman = true;
		
		// Cleared before the level lookup; only California level 7 can set it again.
		vendoAumentoInfraX = 0;
		
		// RECIBO LENGUAJES
		buy = BxAds.GetInstance().GetLanguageValue("buy");
		go_hunt = BxAds.GetInstance().GetLanguageValue("go_hunt");
		kill = BxAds.GetInstance().GetLanguageValue("kill");
		littleDeer = BxAds.GetInstance().GetLanguageValue("littleDeer");
		oldDeer = BxAds.GetInstance().GetLanguageValue("oldDeer");
		dangerBear = BxAds.GetInstance().GetLanguageValue("dangerBear");
		boar = BxAds.GetInstance().GetLanguageValue("boar");
		whiteDeer = BxAds.GetInstance().GetLanguageValue("whiteDeer");
		and = BxAds.GetInstance().GetLanguageValue("and");
		_a = BxAds.GetInstance().GetLanguageValue("_a");
		
		heart = BxAds.GetInstance().GetLanguageValue("heart");
		lung = BxAds.GetInstance().GetLanguageValue("lung");
		brain = BxAds.GetInstance().GetLanguageValue("brain");
		infrared = BxAds.GetInstance().GetLanguageValue("infrared");
		you_need_powerful_gun = BxAds.GetInstance().GetLanguageValue("you_need_powerful_gun");
		
		// Starting fully black and fading out reveals the menu over roughly 0.2 s (alpha drops by
		// 5 per second).
		alpha = 1;
		StartCoroutine(FadeOut());
		
		// Default for levels that set no bonus; it must come before the lookup, which overrides it
		// only on bonus levels.
		BonusPor = "X";
		
		PlayerPrefs.SetString("estoyEnNivel", "NO");
		
		// Restores normal time so that Time.deltaTime-based animation and the WaitForSeconds
		// delays in the coroutines advance even if an earlier scene left time paused.
		Time.timeScale = 1;
		
		signo = 1;
		
		// Puts the screen into its visible state; the hunt button and Update's slide depend on it.
		estado = "MENUvisible";
		
		// The area blocks are separate ifs checked in order, so a rollover at level 11 falls
		// through to the next block in the same call. For example, CALIFORNIA level 11 becomes
		// CANADA level 1, and the CANADA block then sets up that level.
		if (PlayerPrefs.GetString("area") == "CALIFORNIA"){ // **********************************  CALIFORNIA
			if (PlayerPrefs.GetInt("nivel") == 1){ // ** california
				nombreArea = "CALIFORNIA";
				tipoPresa = "CIERVOorejon";
				
				nombrePresa = "1x "+littleDeer;
				cantidadPresas = 1;
				velocidadPresa = 35;
				premioPresa = 0;
				bonusX = 0;
				reward = 500;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 2){ // ** california
				nombreArea = "CALIFORNIA";
				tipoPresa = "CIERVO";
				
				nombrePresa = "1x "+oldDeer;
				cantidadPresas = 1;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 140;
				reward = 250;
				BonusPor = "disparoPulmon";
			}
			
			if (PlayerPrefs.GetInt("nivel") == 3){ // ** california
				nombreArea = "CALIFORNIA";
				tipoPresa = "CIERVOorejonYciervo";
				nombrePresa = "1x "+littleDeer +" "+and+" 1x "+oldDeer;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 300;
				bonusX = 0;
				reward = 450;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 4){ // ** california
				nombreArea = "CALIFORNIA";
				tipoPresa = "JABALI";
				nombrePresa = "1x "+boar +" "+and+" 1x "+oldDeer;
				cantidadPresas = 1;
				velocidadPresa = 35;
				premioPresa = 350;
				bonusX = 0;
				reward = 490;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 5){ // ** california
				nombreArea = "CALIFORNIA";
				tipoPresa = "CIERVO";
				nombrePresa = "2x "+whiteDeer;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 500;
				bonusX = 0;
				reward = 850;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 6){ // ** california
				nombreArea = "CALIFORNIA";
				tipoPresa = "OSO";
				nombrePresa = "1x "+dangerBear+" !";
				cantidadPresas = 1;
				velocidadPresa = 35;
				premioPresa = 350;
				bonusX = 0;
				reward = 410;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 7){ // ** california
				nombreArea = "CALIFORNIA";
				tipoPresa = "CIERVO";
				nombrePresa = "3x "+whiteDeer;
				cantidadPresas = 3;
				velocidadPresa = 35;
				premioPresa = 360;
				bonusX = 140;
				reward = 360;
				BonusPor = "disparoPulmon";
				
				// Only here is the infrared offer priced, and a "yaCompro" value of 10 from an
				// earlier purchase suppresses it.
				if (PlayerPrefs.GetInt("yaCompro") != 10) vendoAumentoInfraX = 450; // si ya compro en este nivel no sale nomas
			}
			
			if (PlayerPrefs.GetInt("nivel") == 8){ // ** california
				nombreArea = "CALIFORNIA";
				tipoPresa = "CIERVOorejonYciervo";
				nombrePresa = "1x "+littleDeer+" "+and+" 1x "+whiteDeer;
				cantidadPresas = 1;
				velocidadPresa = 35;
				premioPresa = 350;
				bonusX = 0;
				reward = 490;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 9){ // ** california
				nombreArea = "CALIFORNIA";
				tipoPresa = "OSO";
				nombrePresa = "1x "+dangerBear+" "+and+" 1x "+whiteDeer;
				cantidadPresas = 1;
				velocidadPresa = 35;
				premioPresa = 380;
				bonusX = 0;
				reward = 520;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 10){ // ** california
				nombreArea = "CALIFORNIA";
				tipoPresa = "CIERVO";
				nombrePresa = "1x "+whiteDeer;
				cantidadPresas = 1;
				velocidadPresa = 35;
				premioPresa = 380;
				bonusX = 180;
				reward = 380;
				BonusPor = "disparoPulmon";
			}
			
			// This entry sets no fields of its own; it only advances the stored progress so the
			// CANADA block below can configure the screen.
			if (PlayerPrefs.GetInt("nivel") == 11){ // ** california
				PlayerPrefs.SetInt("nivel", 1);
				PlayerPrefs.SetString("area", "CANADA");
			}
		} // end if california
		
		if (PlayerPrefs.GetString("area") == "CANADA"){ // **********************************  CANADA
			
			if (PlayerPrefs.GetInt("nivel") == 1){ // ** canada
				nombreArea = "CANADA";
				tipoPresa = "CIERVO";
				nombrePresa = "1x "+oldDeer;
				cantidadPresas = 1;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 150;
				reward = 450;
				BonusPor = "disparoCorazon";
			}
			
			if (PlayerPrefs.GetInt("nivel") == 2){ // ** canada
				nombreArea = "CANADA";
				tipoPresa = "CIERVO";
				nombrePresa = "2x "+oldDeer;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 590;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 3){ // ** canada
				nombreArea = "CANADA";
				tipoPresa = "CIERVOorejonYciervo";
				nombrePresa = "1x "+littleDeer +" "+and+" 1x "+whiteDeer;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 560;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 4){ // ** canada
				nombreArea = "CANADA";
				tipoPresa = "JABALI";
				nombrePresa = "1x "+boar +" "+and+" 1x "+oldDeer;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 100;
				reward = 400;
				BonusPor = "disparoPulmon";
			}
			
			if (PlayerPrefs.GetInt("nivel") == 5){ // ** canada
				nombreArea = "CANADA";
				tipoPresa = "CIERVOorejonYciervo";
				nombrePresa = "1x "+littleDeer+" "+and+" 1x "+whiteDeer;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 620;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 6){ // ** canada
				nombreArea = "CANADA";
				tipoPresa = "OSO";
				nombrePresa = "1x "+dangerBear;
				cantidadPresas = 1;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 510;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 7){ // ** canada
				nombreArea = "CANADA";
				tipoPresa = "CIERVOorejon";
				nombrePresa = "2x "+littleDeer;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 500;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 8){ // ** canada
				nombreArea = "CANADA";
				tipoPresa = "JABALI";
				nombrePresa = "1x "+boar +" "+and+" 1x "+oldDeer;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 200;
				reward = 400;
				BonusPor = "disparoCorazon";
			}
			
			if (PlayerPrefs.GetInt("nivel") == 9){ // ** canada
				nombreArea = "CANADA";
				tipoPresa = "CIERVOorejonYciervo";
				nombrePresa = "1x "+littleDeer+" "+and+" 1x "+whiteDeer;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 500;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 10){ // ** canada
				nombreArea = "CANADA";
				tipoPresa = "OSO";
				nombrePresa = "2x "+dangerBear;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 480;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 11){ // ** canada
				PlayerPrefs.SetInt("nivel", 1);
				PlayerPrefs.SetString("area", "ALASKA");
			}
		} // end if canada
		
		if (PlayerPrefs.GetString("area") == "ALASKA"){ // **********************************  ALASKA
			
			if (PlayerPrefs.GetInt("nivel") == 1){ // ** alaska
				nombreArea = "ALASKA";
				tipoPresa = "CIERVO";
				nombrePresa = "1x "+whiteDeer;
				cantidadPresas = 1;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 140;
				reward = 350;
				BonusPor = "disparoPulmon";
			}
			
			if (PlayerPrefs.GetInt("nivel") == 2){ // ** alaska
				nombreArea = "ALASKA";
				tipoPresa = "JABALI";
				nombrePresa = "1x "+boar;
				cantidadPresas = 1;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 120;
				reward = 250;
				BonusPor = "disparoCerebro";
			}
			
			if (PlayerPrefs.GetInt("nivel") == 3){ // ** alaska
				nombreArea = "ALASKA";
				tipoPresa = "CIERVOorejonYciervo";
				nombrePresa = "1x "+whiteDeer+" "+and+" 1x "+littleDeer;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 450;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 4){ // ** alaska
				nombreArea = "ALASKA";
				tipoPresa = "CIERVOorejonYciervo";
				nombrePresa = "1x "+whiteDeer+" "+and+" 1x "+littleDeer;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 470;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 5){ // ** alaska
				nombreArea = "ALASKA";
				tipoPresa = "CIERVOorejonYciervo";
				nombrePresa = "2x "+littleDeer+" "+and+" 1x "+whiteDeer;
				cantidadPresas = 3;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 550;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 6){ // ** alaska
				nombreArea = "ALASKA";
				tipoPresa = "OSO";
				nombrePresa = "2x "+dangerBear;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 500;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 7){ // ** alaska
				nombreArea = "ALASKA";
				tipoPresa = "CIERVO";
				nombrePresa = "1x "+whiteDeer;
				cantidadPresas = 1;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 140;
				reward = 350;
				BonusPor = "disparoCorazon";
			}
			
			if (PlayerPrefs.GetInt("nivel") == 8){ // ** alaska
				nombreArea = "ALASKA";
				tipoPresa = "CIERVO";
				nombrePresa = "1x "+whiteDeer;
				cantidadPresas = 1;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 140;
				reward = 600;
				BonusPor = "disparoCerebro";
			}
			
			if (PlayerPrefs.GetInt("nivel") == 9){ // ** alaska
				nombreArea = "ALASKA";
				tipoPresa = "CIERVO";
				nombrePresa = "2x "+whiteDeer;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 640;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 10){ // ** alaska
				nombreArea = "ALASKA";
				tipoPresa = "OSO";
				nombrePresa = "2x "+dangerBear +" "+and+" 1x "+oldDeer;
				cantidadPresas = 3;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 1000;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 11){ // ** terranova
				PlayerPrefs.SetInt("nivel", 1);
				PlayerPrefs.SetString("area", "TERRANOVA");
			}
		} // end if alaska
		
		if (PlayerPrefs.GetString("area") == "TERRANOVA"){ // **********************************  TERRANOVA
			
			if (PlayerPrefs.GetInt("nivel") == 1){ // ** terranova
				nombreArea = "TERRANOVA";
				tipoPresa = "JABALI";
				nombrePresa = "1x "+boar +" "+and+" 1x "+oldDeer;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 860;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 2){ // ** terranova
				nombreArea = "TERRANOVA";
				tipoPresa = "CIERVO";
				nombrePresa = "1x "+whiteDeer;
				cantidadPresas = 1;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 170;
				reward = 800;
				BonusPor = "disparoCorazon";
			}
			
			if (PlayerPrefs.GetInt("nivel") == 3){ // ** terranova
				nombreArea = "TERRANOVA";
				tipoPresa = "JABALI";
				nombrePresa = "2x "+boar +" "+and+" 1x "+oldDeer;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 1190;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 4){ // ** terranova
				nombreArea = "TERRANOVA";
				tipoPresa = "CIERVO";
				nombrePresa = "2x "+whiteDeer;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 1000;
				reward = 2500;
				BonusPor = "disparoCorazon";
			}
			
			if (PlayerPrefs.GetInt("nivel") == 5){ // ** terranova
				nombreArea = "TERRANOVA";
				tipoPresa = "OSO";
				nombrePresa = "1x "+dangerBear +" "+and+" 1x "+oldDeer +" "+and+" 1x "+boar;
				cantidadPresas = 3;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 1000;
				reward = 2500;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 6){ // ** terranova
				nombreArea = "TERRANOVA";
				tipoPresa = "CIERVO";
				nombrePresa = "3x "+whiteDeer;
				cantidadPresas = 3;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 3500;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 7){ // ** terranova
				nombreArea = "TERRANOVA";
				tipoPresa = "CIERVOorejonYciervo";
				nombrePresa = "1x "+whiteDeer+" 1x "+littleDeer;
				cantidadPresas = 2;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 2000;
				reward = 1000;
				BonusPor = "disparoPulmon";
			}
			
			if (PlayerPrefs.GetInt("nivel") == 8){ // ** terranova
				nombreArea = "TERRANOVA";
				tipoPresa = "JABALI";
				nombrePresa = "2x "+boar +" "+and+" 1x "+oldDeer;
				cantidadPresas = 3;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 3400;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 9){ // ** terranova
				nombreArea = "TERRANOVA";
				tipoPresa = "CIERVO";
				nombrePresa = "2x "+whiteDeer +" "+and+" 1x "+littleDeer;
				cantidadPresas = 3;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 3000;
			}
			
			if (PlayerPrefs.GetInt("nivel") == 10){ // ** terranova
				nombreArea = "TERRANOVA";
				tipoPresa = "OSO";
				nombrePresa = "3x "+whiteDeer+" "+and+" 1x "+dangerBear;
				cantidadPresas = 4;
				velocidadPresa = 35;
				premioPresa = 250;
				bonusX = 0;
				reward = 5000;
			}
			
			// "TERMINADO" matches none of the area blocks, so after this rollover the level fields
			// keep their existing values and BonusPor stays "X".
			if (PlayerPrefs.GetInt("nivel") == 11){ // **
				PlayerPrefs.SetInt("nivel", 1);
				PlayerPrefs.SetString("area", "TERMINADO");
			}
		} // end if terranova
		
		
		// *** BONUS POR DISPARO ***
		if (BonusPor == "disparoCorazon"){
			MuestroBonusPor = heart;
			hayBonusXdisparo = true;
			PlayerPrefs.SetInt("bonusDeNivel", bonusX);
			PlayerPrefs.SetInt("recompensaDeNivel", reward);
		}
		
		if (BonusPor == "disparoPulmon"){
			MuestroBonusPor = lung;
			hayBonusXdisparo = true;
			PlayerPrefs.SetInt("bonusDeNivel", bonusX);
			PlayerPrefs.SetInt("recompensaDeNivel", reward);
		}
		
		if (BonusPor == "disparoCerebro"){
			MuestroBonusPor = brain;
			hayBonusXdisparo = true;
			PlayerPrefs.SetInt("bonusDeNivel", bonusX);
			PlayerPrefs.SetInt("recompensaDeNivel", reward);
		}
		
		// Without a shot bonus, bonusDeNivel is written as 0 rather than bonusX, so any bonus
		// value set earlier is not passed on.
		if (BonusPor == "X"){
			hayBonusXdisparo = false;
			PlayerPrefs.SetInt("recompensaDeNivel", reward);
			PlayerPrefs.SetInt("bonusDeNivel", 0);
		}
		// The chosen shot type goes into a static field, so the next scene can read it after this
		// object is unloaded.
		indestructible.bonusSiDisparoAl = BonusPor;
    }
    
    /// <summary>
    /// Advances the per-frame animations, handles Escape, and activates the preview animals. The
    /// activation calls repeat every frame but only ever switch objects on.
    /// </summary>
    void Update() {
		
		contadorLuz += 2 * Time.deltaTime; // ******* LUZ EFECTO BOTON ********
		// Reset after about 60 seconds keeps the value bounded; the sine wave restarts at 0 when
		// it wraps.
		if (contadorLuz > 120) contadorLuz = 0;
		alphaEfectoBoton = Mathf.Sin(contadorLuz);
		
		movedor11 += 2 *Time.deltaTime;
		if (movedor11 > 1) movedor11 = 0;
		
		// Escape leaves toward "menu1": it fades to black, marks the state as leaving, moves the
		// banner, calls the BxAds exit hook, and loads the menu 0.3 s later.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			
			StartCoroutine(FadeIn());
            estado = "SALIENDO";
			
			manejadorSonidosCamara.ganoNivel = true; // para que la cmara no haga ruidos raros al cambiar de escena
			
			Debug.Log("mande banner para abajo, vuelvo de muestraPresa a menu1 (linea302 menuMuestraPresa)");
			BxAds.GetInstance().SetBannerPosition(1);
			
			BxAds.GetInstance().ExitGame();
			StartCoroutine(salirHaciaMenu());
		}
		
		
		// At 20 units per second, the icon goes from 0 to 10 in 0.5 s and back, a 1 s cycle. On
		// overshoot the value is clamped and the direction is flipped.
		escaladorDanger += Time.deltaTime * 20 * signo;
		if (escaladorDanger > 10){
			
			signo *= -1;
			escaladorDanger = 10;
		}
		
		if (escaladorDanger < 0){
			
			signo *= -1;
			escaladorDanger = 0;
		}
		
		
		// *** PRESAS activas
		if (tipoPresa == "OSO") peligroso = true;
		
		// Every bear level in Start has a count of 4 or less, so bear levels show the single bear
		// preview.
		if (tipoPresa == "OSO" && cantidadPresas <= 4) oso1.SetActiveRecursively(true);
		
		// Counts map to previews as ≤1 → ciervo1, 2 → ciervo1 and ciervo2, ≥3 → all three;
		// TERRANOVA level 6 (3 deer) shows all three.
		if (tipoPresa == "CIERVO"){
			if (cantidadPresas <= 1) ciervo1.SetActiveRecursively(true);
			if (cantidadPresas == 2) {ciervo1.SetActiveRecursively(true); ciervo2.SetActiveRecursively(true);}
			if (cantidadPresas >= 3) {ciervo1.SetActiveRecursively(true); ciervo2.SetActiveRecursively(true); ciervo3.SetActiveRecursively(true);}
		}
		
		if (tipoPresa == "CIERVOorejon") ciervoOrejon1.SetActiveRecursively(true);
		// Mixed levels use ciervo3 as the second animal alongside the other deer model.
		if (tipoPresa == "CIERVOorejonYciervo") {ciervoOrejon1.SetActiveRecursively(true); ciervo3.SetActiveRecursively(true);}
		
		if (tipoPresa == "JABALI") jabali1.SetActiveRecursively(true);
		
		// Slides down until movedor reaches at least 750, stopping one frame past that value.
		if (estado == "MENUvisible" && movedor < 750) movedor += 2000 * Time.deltaTime; // *** BAJA FONDO PARA CARDS
		
		// No upper limit, so the exit offset keeps growing until the scene changes.
		if (estado == "SALIENDO") movedorSalida += 2000 * Time.deltaTime;
    }
    
    /// <summary>
    /// Loads the "armeria" scene after a 0.2 s delay.
    /// </summary>
    IEnumerator salirHaciaArmeria() {
		yield return new WaitForSeconds(0.2f);
        Application.LoadLevel("armeria"); 
    }
    
    /// <summary>
    /// Spends one energy point before entering the level. The scene name joins area and level, so
    /// "ALASKA" with level 3 loads "ALASKA3".
    /// </summary>
    IEnumerator salirDeMenu() {
		
		// Passes when at least 1 energy is stored; with 3, the value becomes 2, the energy UI
		// animates, and the level loads 0.5 s later.
		if ((PlayerPrefs.GetInt("energia") - 1) >= 0){
			
			energiaCanvas.animar = true;
			PlayerPrefs.SetInt("energia", PlayerPrefs.GetInt("energia")-1); // *** TODAS QUE ENTRO ME SACO 1 ENERGIA EL LA 1ER PANTALLA
			yield return new WaitForSeconds(0.5f);
			
			// The fade coroutine starts just before the scene load call.
			StartCoroutine(FadeIn());
			Application.LoadLevel(PlayerPrefs.GetString("area")+PlayerPrefs.GetInt("nivel"));
		} else {
			
			// With 0 energy nothing is spent and no scene loads; only the flag on energiaCanvas is
			// raised.
			energiaCanvas.noEnergia = true;
		}
    }
    
    /// <summary>
    /// The 0.3 s delay gives the Escape fade-in time to darken the screen before "menu1" loads.
    /// </summary>
    IEnumerator salirHaciaMenu() { 
		yield return new WaitForSeconds(0.3f);
		
		Application.LoadLevel("menu1"); 
    }
    
    /// <summary>
    /// Raises alpha by 5 per second until it reaches 1, about 0.2 s from fully clear; the final
    /// frame can overshoot slightly above 1.
    /// </summary>
    public IEnumerator FadeIn(){ // efecto de oscuridad
		float fadeTime = 5;
		
		while (alpha < 1){ 
			alpha += Time.deltaTime * fadeTime;
    		yield return null;
        }
    }
    
    /// <summary>
    /// Lowers alpha by 5 per second until it is 0 or below, about 0.2 s from fully black.
    /// </summary>
    public IEnumerator FadeOut(){ // efecto de fade Out
		float fadeTime = 5;
		
		while (alpha > 0){ 
			alpha -= Time.deltaTime * fadeTime;
    		yield return null;
        }
    }
	
	
	/// <summary>
	/// Same entry path as the hunt button but with an extra 0.3 s pause before salirDeMenu runs.
	/// </summary>
	IEnumerator irAnivel(){
		
		estado = "SALIENDO";
		manejadorSonidosCamara.ganoNivel = true; // para que la cmara no haga ruidos raros al cambiar de escena
		
		Debug.Log("METO enterGame() ESTOY ENTRANDO A NIVEL (linea 166 menuMuestraPresa)");
		
		yield return new WaitForSeconds(0.3f);
		StartCoroutine(salirDeMenu());
	}
}
