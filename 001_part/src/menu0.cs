using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class menu0 : UnityEngine.MonoBehaviour {
	public UnityEngine.GUISkin menuSkin;
	public UnityEngine.GUISkin menuSkinLetraChica;
	public float areaWidth;
	public float areaHeight;
	public bool habDeteccionLenguaje;
	public string play;
	public string loading;
	public float alpha;
	public float alphaTitulo;
	public UnityEngine.Texture fondoBlanco;
	public UnityEngine.Texture botonZona1;
	public string nivel;
	public UnityEngine.Texture barraVerde;
	/// <summary>
	/// Static so the bar position outlives a scene reload; a return from the menu sets it to 8
	/// before the bar starts.
	/// </summary>
	[System.NonSerialized]
	public static float contador;
	[System.NonSerialized]
	public static float barraTotal;
	public string estado;
	public float movedor;
	public UnityEngine.Texture negro;
	public UnityEngine.Texture fondoDatos;
	public UnityEngine.Texture plata;
	public UnityEngine.Texture trofeos;
	public UnityEngine.Texture fondoBoton;
	public string playHacia;
	public float movedorSalida;
	public bool cartelPreguntaSalir;
	public UnityEngine.Texture tituloPresentacion;
	[System.NonSerialized]
	public static bool termineLoad;
	public bool pepe;
	public string lenguaje;
	public bool sacarBXADS;
	public virtual void OnGUI() {
		// GUI is laid out in a 1279x800 reference space and scaled per axis, so on a 2558x1600
		// screen every rect is doubled; the 1280-wide and wider rects below cover the whole
		// reference area.
		float num = UnityEngine.Screen.width / 1279f;
		float num2 = UnityEngine.Screen.height / 800f;
		UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, new UnityEngine.Vector3(num, num2, 1f));
		UnityEngine.GUI.skin = this.menuSkin;
		float num3 = (float)UnityEngine.Screen.width * (int)0 - num * 0.5f;
		float num4 = (float)UnityEngine.Screen.height * (int)0 - num2 * 0.05f;
		UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(num3, num4, this.areaWidth, this.areaHeight));
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((int)0, (int)0, 1280, 800), this.fondoBlanco);
		if (this.estado == "CARGANDO") {
			UnityEngine.GUI.color = new UnityEngine.Color(1f, 1f, 1f, this.alphaTitulo);
			UnityEngine.GUI.color = UnityEngine.Color.white;
			UnityEngine.GUI.color = UnityEngine.Color.black;
			UnityEngine.GUI.color = UnityEngine.Color.white;
		}
		if (this.cartelPreguntaSalir) {
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((int)0, (int)640, (int)1400, (int)50), this.fondoDatos);
			UnityEngine.GUI.Label(new UnityEngine.Rect((int)550, (int)590, (int)450, (int)60), "QUIT GAME?");
			if (UnityEngine.GUI.Button(new UnityEngine.Rect((int)400, (int)635, (int)300, (int)60), "| Y E S |")) {
				this.StartCoroutine(this.FadeIn());
				manejadorSonidosCamara.ganoNivel = true;
				this.cartelPreguntaSalir = false;
				UnityEngine.Application.Quit();
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect((int)650, (int)635, (int)300, (int)60), "| N O |")) {
				manejadorSonidosCamara.ganoNivel = true;
				this.cartelPreguntaSalir = false;
			}
		}
		UnityEngine.GUI.color = new UnityEngine.Color(1f, 1f, 1f, this.alpha);
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((int)0, (int)0, 2000, 1000), this.negro);
		UnityEngine.GUILayout.EndArea();
	}
	public virtual void Start() {
		BxLib.BxAds.BxAds.GetInstance().SetListener(new pritezoAdListener());
		analyticsManager.saveScreen("Loading");
		menu0.barraTotal = 14f;
		this.StartCoroutine(this.FadeInTitulo());
		if (this.habDeteccionLenguaje) {
			// The "volvAConfigurar" flag alternates, so the language is pushed to the ad service
			// on the first run and then only on every other start.
			if (UnityEngine.PlayerPrefs.GetString("volvAConfigurar") != "NO") {
				UnityEngine.PlayerPrefs.SetString("volvAConfigurar", "NO");
				this.lenguaje = UnityEngine.Application.systemLanguage.ToString();
				if (this.lenguaje == "Spanish") {
					BxLib.BxAds.BxAds.GetInstance().SetApplicationLanguage("es");
				}
				if (this.lenguaje == "English") {
					BxLib.BxAds.BxAds.GetInstance().SetApplicationLanguage("en");
				}
				if (this.lenguaje == "German") {
					BxLib.BxAds.BxAds.GetInstance().SetApplicationLanguage("de");
				}
				if (this.lenguaje == "French") {
					BxLib.BxAds.BxAds.GetInstance().SetApplicationLanguage("fr");
				}
				if (this.lenguaje == "Italian") {
					BxLib.BxAds.BxAds.GetInstance().SetApplicationLanguage("it");
				}
				if (this.lenguaje == "Portuguese") {
					BxLib.BxAds.BxAds.GetInstance().SetApplicationLanguage("pt");
				}
				if (this.lenguaje == "Russian") {
					BxLib.BxAds.BxAds.GetInstance().SetApplicationLanguage("ru");
				}
			} else {
				UnityEngine.PlayerPrefs.SetString("volvAConfigurar", "SI");
			}
		}
		// With ads removed nothing would ever raise termineLoad, so it is set here or the loading
		// bar would wait forever.
		if (this.sacarBXADS) {
			menu0.termineLoad = true;
		} else {
			UnityEngine.Debug.Log("Llamo a onloaded() de bxAds");
			BxLib.BxAds.BxAds.GetInstance().OnLoaded();
			// The labels are read after OnLoaded so they come from the ad service's language
			// table.
			this.play = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("_Play");
			this.loading = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("_Loading");
		}
		// The screen starts fully black and FadeOut brings alpha down at 5 per second, revealing
		// it in about 0.2 s.
		this.alpha = ((int)1);
		this.StartCoroutine(this.FadeOut());
		UnityEngine.PlayerPrefs.SetString("estoyEnNivel", "NO");
		// An empty "area" marks a first run, so the default settings are written only once.
		if (UnityEngine.PlayerPrefs.GetString("area") == string.Empty) {
			UnityEngine.PlayerPrefs.SetString("area", "CALIFORNIA");
			UnityEngine.PlayerPrefs.SetString("lenguaje", "ingles");
			UnityEngine.PlayerPrefs.SetString("fxSound", "SI");
			UnityEngine.PlayerPrefs.SetString("musica", "SI");
		}
		this.estado = "CARGANDO";
		if (UnityEngine.PlayerPrefs.GetString("nivelHunter") == string.Empty) {
			UnityEngine.PlayerPrefs.SetString("nivelHunter", "Beginner");
		}
		// On a return from the menu the loading state is replaced, so the bar is skipped.
		if (UnityEngine.PlayerPrefs.GetString("volviendoDeMenu") == "SI") {
			UnityEngine.PlayerPrefs.SetString("volviendoDeMenu", "NO");
			menu0.contador = 8f;
			this.estado = "MENUvisible";
		}
	}
	public virtual void Update() {
		System.Boolean a = true;
		// A one-shot signal from the ad listener; it is cleared here so it is consumed once.
		if (pritezoAdListener.habPlay == a) {
			pritezoAdListener.habPlay = false;
			menu0.termineLoad = true;
		}
		if (this.estado == "CARGANDO") {
			// At 5 units per second a bar total of 14 fills in about 2.8 s; contador may overshoot
			// by one frame's step.
			if (menu0.contador <= menu0.barraTotal) {
				menu0.contador += (float)(((int)5) * UnityEngine.Time.deltaTime);
			}
			// The scene changes only when the bar is full and loading has finished, whichever
			// happens later.
			if (menu0.contador >= menu0.barraTotal) {
				if (menu0.termineLoad) {
					// Leaving "CARGANDO" stops this branch, so the scene load is started only
					// once.
					this.estado = "INICIAR";
					this.StartCoroutine(this.FadeIn());
					this.cartelPreguntaSalir = false;
					manejadorSonidosCamara.ganoNivel = true;
					this.StartCoroutine(this.salirDeMenu());
				}
			}
		}
		if (this.estado == "MENUvisible") {
			if (this.movedor < ((float)((int)750))) {
				this.movedor += (float)(((int)1000) * UnityEngine.Time.deltaTime);
			}
		}
		if (this.estado == "SALIENDO") {
			this.movedorSalida += (float)(((int)2000) * UnityEngine.Time.deltaTime);
		}
	}
	/// <summary>
	/// The short wait gives the fade to black a frame or two before the level loads.
	/// </summary>
	public virtual IEnumerator salirDeMenu() {
		yield return new UnityEngine.WaitForSeconds(0.1f);
		UnityEngine.Application.LoadLevel(this.playHacia);
	}
	public virtual IEnumerator FadeIn() {
		float fadeSpeed = (float)(((int)5));
		// The loops stop at 1 or 0 but may overshoot by one frame's step; GUI color treats such
		// values as fully opaque or fully clear.
		while (this.alpha < ((int)1)) {
			this.alpha += (float)(UnityEngine.Time.deltaTime * fadeSpeed);
			yield return null;
		}
	}
	public virtual IEnumerator FadeOut() {
		float fadeSpeed = (float)(((int)5));
		while (this.alpha > ((int)0)) {
			this.alpha -= (float)(UnityEngine.Time.deltaTime * fadeSpeed);
			yield return null;
		}
	}
	public virtual IEnumerator FadeInTitulo() {
		float fadeSpeed = (float)(((int)3));
		while (this.alphaTitulo < ((int)1)) {
			this.alphaTitulo += (float)(UnityEngine.Time.deltaTime * fadeSpeed);
			yield return null;
		}
	}
}
