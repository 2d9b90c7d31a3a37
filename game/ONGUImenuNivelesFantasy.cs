using UnityEngine;
using System;
using System.Collections;

using BxLib.BxAds;
 
[Serializable]
public class ONGUImenuNivelesFantasy : MonoBehaviour {

public GUISkin menuSkin;
public GUISkin menuSkinLetraChica;
public float areaWidth; //el alto y ancho del area del menu en pixeles
public float areaHeight;


public string fantastic_levels;
public string back;	


public GameObject cartelFaltaRecurso;
public GameObject bloqueadorPremio;

public Texture fondoOscuro;
public Texture fondoDatos;

public string estado;

public float movedor;
public float movedorSalida;

public Texture cristal;
public Texture plata;
public Texture trofeos;
public Texture candadito;
public Texture negro;
public Texture botonFantasy;

public bool hacerFadeIn;
public float alpha;
public int opcion;

public GameObject panelAdvertencia;

public virtual void OnGUI()
{
// The GUI is laid out for a 1279 by 800 reference screen and scaled to fit. Example: on 1920 by
// 1080, sx is about 1.50 and sy 1.35.
float sx = Screen.width/1279.0f;
float sy = Screen.height/800.0f;

GUI.matrix= Matrix4x4.TRS(Vector3.zero,Quaternion.identity,new Vector3(sx,sy,1.0f));

GUI.skin = menuSkin;
// Screen.width*0 is always zero, so w and h are just small negative offsets from the scaled
// origin.
float w=Screen.width*0-sx*0.5f;
float h=Screen.height*0-sy*0.05f; // mide sy y achica la variable h, para mover el area del control hacia arriba y abajo
GUILayout.BeginArea(new Rect(w,h,areaWidth,areaHeight));

GUILayout.EndArea();

}

public virtual void  Start (){
//inicializar el Banner !!!
BxLib.BxAds.BxAds.GetInstance().SetBannerPosition(1);
                
analyticsManager.saveScreen("menu_Fantasy");

    // Shown only when neither the carbine nor the rifle has been bought, as a reminder that dying
    // costs the weapon.
    if (PlayerPrefs.GetString("carabinaComprada") != "SI" && PlayerPrefs.GetString("rifleComprado") != "SI") 
	{
	manejadorSonidosCamara.bloqueado = true;
	    //ACA METO CARTEL RECORDATORIO: QUE SI MUERE PIERDE ARMA CARABINA!
	panelAdvertencia.SetActive(true);
	StartCoroutine(ocultarAdvAutomatico());
	}

    // This check is separate, so both conditions can start the panel and two auto-hide timers.
    if (PlayerPrefs.GetString("armaSeleccionada") == "sniper") 
	{
	manejadorSonidosCamara.bloqueado = true;
	    //ADVERTENCIA PIERDE SNIPER!
	panelAdvertencia.SetActive(true);
	StartCoroutine(ocultarAdvAutomatico());
	}

fantastic_levels = BxAds.GetInstance().GetLanguageValue("fantastic_levels");
back = BxAds.GetInstance().GetLanguageValue("back");
}

public virtual void Update ()  {
// Escape starts the fade and the exit at the same time; the 0.4 second wait in
// salirHaciaMenuNiveles lets the fade run first.
if(Input.GetKeyDown(KeyCode.Escape))
{ StartCoroutine(FadeIn());
	manejadorSonidosCamara.huboCargaArma = true;
estado = "SALIENDO";
	StartCoroutine(salirHaciaMenuNiveles());
	}
}

/// <summary>
/// Speed 5 takes alpha from 0 to 1 in about 0.2 seconds; it can end slightly above 1.
/// </summary>
public virtual IEnumerator FadeIn (){
		float f_speed = 5.0f;
		while (alpha < 1.0f)
		{alpha += Time.deltaTime * f_speed;
			yield return null;
			}
		}

public virtual IEnumerator FadeOut (){
		float f_speed = 5.0f;
		while (alpha > 0)
		{alpha -= Time.deltaTime * f_speed;
			yield return null;
			}
		}

/// <summary>
/// The delay lets the fade finish before the scene changes.
/// </summary>
public virtual IEnumerator salirHaciaMenuNiveles ()  {
yield return new WaitForSeconds(0.4f);
Application.LoadLevel("MENUespeciales");
	}		

/// <summary>
/// Spends one energy point before checking diamonds; with too few diamonds the missing-resource
/// notice gives it back. Zero energy shows the no-energy notice and changes nothing.
/// </summary>
public virtual void salirHaciaNivelFantasy ( int numero  )  {	
if (PlayerPrefs.GetInt("energia") - 1 >= 0) {
	energiaCanvas.animar = true;
Debug.Log("ENTRO AL NIVEL >> mando banner para arriba Y >>> entergame() <<<< estoy entrando a nivel");

				//ENTRAR AL NIVEL Y ACHICA EL BANNER
BxAds.GetInstance().EnterGame();
BxLib.BxAds.BxAds.GetInstance().SetBannerPosition(0);	

manejadorSonidosCamara.huboCargaArma = true;
PlayerPrefs.SetInt("energia",PlayerPrefs.GetInt("energia")-1);
//al bloquearlo y desbloquearlo se fuerza la activacion del objeto ENERGIACANVAS QUE AUTOGESTIONA LA ENERGIA (EN SOMBRA)
energiaCanvas.animar=true;

	// Diamond cost per level: 1, 3, 5, 10 and 15 for levels 1 to 5. The level number is stored in
	// nivelFant for the loaded scene to read.
	if (numero == 1 )
	 if(PlayerPrefs.GetInt("diamantes") >= 1)
		{ PlayerPrefs.SetInt("diamantes",PlayerPrefs.GetInt("diamantes")-1);
		PlayerPrefs.SetInt("nivelFant",1);
		Application.LoadLevel("NIVELFANTASY1");}
	else
		StartCoroutine(cartelNoDiamante());
	
	// The else branches bind to the inner diamond check, so the missing-diamond notice appears
	// only when numero matches.
	if (numero == 2 )
	 if(PlayerPrefs.GetInt("diamantes") >= 3)
		{ PlayerPrefs.SetInt("diamantes",PlayerPrefs.GetInt("diamantes")-3);
		PlayerPrefs.SetInt("nivelFant",2);
		Application.LoadLevel("NIVELFANTASY2");}
	else
		StartCoroutine(cartelNoDiamante());

	if (numero == 3 )
	 if(PlayerPrefs.GetInt("diamantes") >= 5)
		{ PlayerPrefs.SetInt("diamantes",PlayerPrefs.GetInt("diamantes")-5);
		PlayerPrefs.SetInt("nivelFant",3);
		Application.LoadLevel("NIVELFANTASY3");}
	else
		StartCoroutine(cartelNoDiamante());

	if (numero == 4 )
	 if(PlayerPrefs.GetInt("diamantes") >= 10)
		{ PlayerPrefs.SetInt("diamantes",PlayerPrefs.GetInt("diamantes")-10);
		PlayerPrefs.SetInt("nivelFant",4);
		Application.LoadLevel("NIVELFANTASY4");}
	else
		StartCoroutine(cartelNoDiamante());

	if (numero == 5 )
	 if(PlayerPrefs.GetInt("diamantes") >= 15)
		{ PlayerPrefs.SetInt("nivelFant",5);
		PlayerPrefs.SetInt("diamantes",PlayerPrefs.GetInt("diamantes")-15);
		Application.LoadLevel("NIVELFANTASY5");}
	else
		StartCoroutine(cartelNoDiamante());
	
	// Level 6 loads no scene and costs no diamonds; it grants 2500 money, advances nivelFantasy
	// and shows bloqueadorPremio.
	if (numero == 6 )
		{ PlayerPrefs.SetInt("nivelFant",6);
	manejadorSonidosCamara.compra = true;
		PlayerPrefs.SetInt("dinero",PlayerPrefs.GetInt("dinero")+2500);
		PlayerPrefs.SetInt("nivelFantasy",PlayerPrefs.GetInt("nivelFantasy")+1);
		bloqueadorPremio.SetActive(true);
		}
	
	}else 
		{//cartel de no tienes mas energia!!
		energiaCanvas.noEnergia=true;
		manejadorSonidosCamara.bloqueado = true;
		}
	}

public virtual void volverMenuButton ()  {
manejadorSonidosCamara.huboCargaArma = true;
estado="SALIENDO";
	StartCoroutine(salirHaciaMenuNiveles());
}

/// <summary>
/// Test helpers that change fantasy progress and reload the menu.
/// </summary>
public virtual void ganoFantasyDebug()
{PlayerPrefs.SetInt("nivelFantasy",PlayerPrefs.GetInt("nivelFantasy")+1);	
Application.LoadLevel("menuFantasy");
	}

public  virtual void  reseteoFantasyDebug(){PlayerPrefs.SetInt("nivelFantasy",0);
Application.LoadLevel("menuFantasy");
	}

/// <summary>
/// Shows the missing-resource notice for 2 seconds. The level was not entered, so the energy point
/// spent in salirHaciaNivelFantasy comes back.
/// </summary>
public virtual IEnumerator cartelNoDiamante ()  {	
PlayerPrefs.SetInt("energia",PlayerPrefs.GetInt("energia")+1);
 manejadorSonidosCamara.bloqueado = true;
cartelFaltaRecurso.SetActive(true);
yield return new WaitForSeconds(2);
cartelFaltaRecurso.SetActive(false);
	}	

public virtual void ocultarAdvertencia ()  {
	manejadorSonidosCamara.huboCargaArma = true; 
panelAdvertencia.SetActive(false);
}

/// <summary>
/// Hides the warning after 7 seconds even if the player has not closed it.
/// </summary>
public virtual IEnumerator ocultarAdvAutomatico ()  {	
yield return new WaitForSeconds(7);
panelAdvertencia.SetActive(false);
	}
}
