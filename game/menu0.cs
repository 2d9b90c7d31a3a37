/*
 * Runs a Unity loading screen. Start applies language and preference defaults and fades in from
 * black. Update advances a static progress counter until it reaches barraTotal and termineLoad is
 * set, then fades to black and loads the scene named in playHacia. OnGUI draws a white background,
 * an optional quit prompt and a black overlay whose opacity is alpha, so the fade coroutines work
 * only by changing alpha. termineLoad is set at once when sacarBXADS is true, or later when Update
 * sees the ad listener's habPlay flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class menu0 : MonoBehaviour {
	public GUISkin menuSkin;
	public GUISkin menuSkinLetraChica;
	public float areaWidth;
	public float areaHeight;
	public bool habDeteccionLenguaje;
	public string play;
	public string loading;
	public float alpha;
	public float alphaTitulo;
	public Texture fondoBlanco;
	public Texture botonZona1;
	public string nivel;
	public Texture barraVerde;
	[System.NonSerialized]
	public static float contador;
	[System.NonSerialized]
	public static float barraTotal;
	public string estado;
	public float movedor;
	public Texture negro;
	public Texture fondoDatos;
	public Texture plata;
	public Texture trofeos;
	public Texture fondoBoton;
	public string playHacia;
	public float movedorSalida;
	public bool cartelPreguntaSalir;
	public Texture tituloPresentacion;
	[System.NonSerialized]
	public static bool termineLoad;
	public bool pepe;
	public string lenguaje;
	public bool sacarBXADS;
	public virtual void OnGUI() {
		// GUI is drawn on a 1279x800 virtual canvas and scaled to the screen; for example, a
		// 1920x1080 screen gives escalaX of about 1.50 and escalaY of 1.35.
		float escalaX = Screen.width / 1279f;
		float escalaY = Screen.height / 800f;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(escalaX, escalaY, 1f));
		GUI.skin = menuSkin;
		float x = Screen.width * 0 - escalaX * 0.5f;
		float y = Screen.height * 0 - escalaY * 0.05f;
		GUILayout.BeginArea(new Rect(x, y, areaWidth, areaHeight));
		GUI.DrawTexture(new Rect(0, 0, 1280, 800), fondoBlanco);
		if (estado == "CARGANDO") {
			GUI.color = new Color(1f, 1f, 1f, alphaTitulo);
			GUI.color = Color.white;
			GUI.color = Color.black;
			GUI.color = Color.white;
		}
		if (cartelPreguntaSalir) {
			GUI.DrawTexture(new Rect(0, 640, 1400, 50), fondoDatos);
			GUI.Label(new Rect(550, 590, 450, 60), "QUIT GAME?");
			if (GUI.Button(new Rect(400, 635, 300, 60), "| Y E S |")) {
				StartCoroutine(FadeIn());
				manejadorSonidosCamara.ganoNivel = true;
				cartelPreguntaSalir = false;
				Application.Quit();
			}
			if (GUI.Button(new Rect(650, 635, 300, 60), "| N O |")) {
				manejadorSonidosCamara.ganoNivel = true;
				cartelPreguntaSalir = false;
			}
		}
		// The overlay is drawn last so that it covers everything else: alpha 1 is fully black and
		// 0 is invisible.
		GUI.color = new Color(1f, 1f, 1f, alpha);
		GUI.DrawTexture(new Rect(0, 0, 2000, 1000), negro);
		GUILayout.EndArea();
	}
	public virtual void Start() {
		BxLib.BxAds.BxAds.GetInstance().SetListener(new pritezoAdListener());
		analyticsManager.saveScreen("Loading");
		barraTotal = 14f;
		StartCoroutine(FadeInTitulo());
		if (habDeteccionLenguaje) {
			// The flag alternates between "NO" and "SI" on each start, so language detection runs
			// on the first launch and on every other launch after it.
			if (PlayerPrefs.GetString("volvAConfigurar") != "NO") {
				PlayerPrefs.SetString("volvAConfigurar", "NO");
				// Only the seven languages checked below are given a code; any other system
				// language leaves the ad library's language unchanged.
				lenguaje = Application.systemLanguage.ToString();
				if (lenguaje == "Spanish") {
					BxLib.BxAds.BxAds.GetInstance().SetApplicationLanguage("es");
				}
				if (lenguaje == "English") {
					BxLib.BxAds.BxAds.GetInstance().SetApplicationLanguage("en");
				}
				if (lenguaje == "German") {
					BxLib.BxAds.BxAds.GetInstance().SetApplicationLanguage("de");
				}
				if (lenguaje == "French") {
					BxLib.BxAds.BxAds.GetInstance().SetApplicationLanguage("fr");
				}
				if (lenguaje == "Italian") {
					BxLib.BxAds.BxAds.GetInstance().SetApplicationLanguage("it");
				}
				if (lenguaje == "Portuguese") {
					BxLib.BxAds.BxAds.GetInstance().SetApplicationLanguage("pt");
				}
				if (lenguaje == "Russian") {
					BxLib.BxAds.BxAds.GetInstance().SetApplicationLanguage("ru");
				}
			} else {
				PlayerPrefs.SetString("volvAConfigurar", "SI");
			}
		}
		// Without the ad library, loading counts as finished at once. Otherwise termineLoad waits
		// for the listener's habPlay flag.
		if (sacarBXADS) {
			termineLoad = true;
		} else {
			Debug.Log("Llamo a onloaded() de bxAds");
			BxLib.BxAds.BxAds.GetInstance().OnLoaded();
			play = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("_Play");
			loading = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("_Loading");
		}
		// The screen starts fully black, and FadeOut clears it at 5 per second, which takes about
		// 0.2 seconds.
		alpha = 1;
		StartCoroutine(FadeOut());
		PlayerPrefs.SetString("estoyEnNivel", "NO");
		// An empty "area" entry is treated as a first run, so the defaults are stored.
		if (PlayerPrefs.GetString("area") == string.Empty) {
			PlayerPrefs.SetString("area", "CALIFORNIA");
			PlayerPrefs.SetString("lenguaje", "ingles");
			PlayerPrefs.SetString("fxSound", "SI");
			PlayerPrefs.SetString("musica", "SI");
		}
		estado = "CARGANDO";
		if (PlayerPrefs.GetString("nivelHunter") == string.Empty) {
			PlayerPrefs.SetString("nivelHunter", "Beginner");
		}
		// When returning from the menu, the counter starts at 8. The state also leaves CARGANDO,
		// so Update's loading branch never loads a scene.
		if (PlayerPrefs.GetString("volviendoDeMenu") == "SI") {
			PlayerPrefs.SetString("volviendoDeMenu", "NO");
			contador = 8f;
			estado = "MENUvisible";
		}
	}
	public virtual void Update() {
		if (pritezoAdListener.habPlay) {
			pritezoAdListener.habPlay = false;
			termineLoad = true;
		}
		if (estado == "CARGANDO") {
			// At 5 units per second, the bar fills from 0 to 14 in about 2.8 seconds. Because
			// contador is static, its value persists across scene loads.
			if (contador <= barraTotal) {
				contador += 5 * Time.deltaTime;
			}
			if (contador >= barraTotal) {
				// Even with a full bar, the scene change waits here until termineLoad becomes
				// true.
				if (termineLoad) {
					// Changing estado ensures that the fade and scene load start only once.
					estado = "INICIAR";
					StartCoroutine(FadeIn());
					cartelPreguntaSalir = false;
					manejadorSonidosCamara.ganoNivel = true;
					StartCoroutine(salirDeMenu());
				}
			}
		}
		if (estado == "MENUvisible") {
			if (movedor < 750) {
				movedor += 1000 * Time.deltaTime;
			}
		}
		if (estado == "SALIENDO") {
			movedorSalida += 2000 * Time.deltaTime;
		}
	}
	public virtual IEnumerator salirDeMenu() {
		// The short delay lets FadeIn run for a few frames before the scene is replaced.
		yield return new WaitForSeconds(0.1f);
		Application.LoadLevel(playHacia);
	}
	public virtual IEnumerator FadeIn() {
		float fadeSpeed = 5;
		// Alpha can overshoot 1 by up to one frame's step before the loop ends.
		while (alpha < 1) {
			alpha += Time.deltaTime * fadeSpeed;
			yield return null;
		}
	}
	public virtual IEnumerator FadeOut() {
		float fadeSpeed = 5;
		while (alpha > 0) {
			alpha -= Time.deltaTime * fadeSpeed;
			yield return null;
		}
	}
	public virtual IEnumerator FadeInTitulo() {
		float fadeSpeed = 3;
		while (alphaTitulo < 1) {
			alphaTitulo += Time.deltaTime * fadeSpeed;
			yield return null;
		}
	}
}
