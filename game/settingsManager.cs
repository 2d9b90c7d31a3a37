/*
 * Drives a settings menu: button handlers write sound, music and language choices to PlayerPrefs
 * and graphics quality to the static redimAutoResolTerreno.errorDePixel, and Update re-reads those
 * values every frame to show the matching indicator objects. A language choice is also passed to
 * BxAds as a two-letter code. Most handlers also set manejadorSonidosCamara.huboSwich to true.
 * Escape hides both panels.
 */
using UnityEngine;
using UnityEngine.UI;
using BxLib.BxAds;

[System.Serializable]
public class settingsManager : MonoBehaviour {

	/// <summary>
	/// Update keeps exactly one object of each yes/no or low/high pair active.
	/// </summary>
	public GameObject musicYes;
	public GameObject musicNo;
	public GameObject soundYes;
	public GameObject soundNo;
	public GameObject graficLow;
	public GameObject graficHight;
	/// <summary>
	/// Language indicators, matched by indicadorLengSelec: 1 eng, 2 esp, 3 pt, 4 it, 5 fr, 6 ale, 7
	/// ru.
	/// </summary>
	public GameObject esp;
	public GameObject eng;
	public GameObject pt;
	public GameObject ru;
	public GameObject fr;
	public GameObject it;
	public GameObject ale;
	public GameObject panelSetting;
	public GameObject panelConsent;
	public string URLpolicy;

	public virtual void Start () {
		manejadorSonidosCamara.huboSwich = true;
	}

	/// <summary>
	/// Everything is re-derived each frame, so a value changed anywhere shows up on the next frame.
	/// </summary>
	public virtual void Update () {
		// Anything but "SI", including a missing key, shows the No indicator.
		if (PlayerPrefs.GetString("fxSound") == "SI") {
			soundYes.SetActive(true);
			soundNo.SetActive(false);
		}
		else {
			soundYes.SetActive(false);
			soundNo.SetActive(true);
		}
		if (PlayerPrefs.GetString("musica") == "SI") {
			musicYes.SetActive(true);
			musicNo.SetActive(false);
		}
		else {
			musicYes.SetActive(false);
			musicNo.SetActive(true);
		}
		// Low is shown only when the value is exactly 100.0f, as written by graficosAlow; any
		// other value reads as high.
		if (redimAutoResolTerreno.errorDePixel == 100.0f) {
			graficHight.SetActive(false);
			graficLow.SetActive(true);
		}
		else {
			graficHight.SetActive(true);
			graficLow.SetActive(false);
		}
		// A missing key gives 0, which matches no branch, so the language indicators keep their
		// current state.
		indicadorLengSelec(PlayerPrefs.GetInt("lenguaje"));
		
		
		if (Input.GetKeyDown(KeyCode.Escape)) {
			manejadorSonidosCamara.huboSwich = true;
			panelSetting.SetActive(false);
			panelConsent.SetActive(false);
		}
	}

	public virtual void sonidoClick () {
		manejadorSonidosCamara.huboSwich = true;
	}

	/// <summary>
	/// Only "yes" and "no" change anything; they are stored as "SI" and "NO", the strings Update
	/// checks.
	/// </summary>
	public virtual void gameSound (string valor) {
		if (valor == "yes") {
			manejadorSonidosCamara.huboSwich = true;
			PlayerPrefs.SetString("fxSound", "SI");
		}
		if (valor == "no") {
			manejadorSonidosCamara.huboSwich = true;
			PlayerPrefs.SetString("fxSound", "NO");
		}
	}

	public virtual void gameMusic (string valor) {
		if (valor == "yes") {
			manejadorSonidosCamara.huboSwich = true;
			PlayerPrefs.SetString("musica", "SI");
		}
		if (valor == "no") {
			manejadorSonidosCamara.huboSwich = true;
			PlayerPrefs.SetString("musica","NO");
		}
	}

	/// <summary>
	/// Any int is stored, but only 1 to 7 reach BxAds; for example, 6 sends "de" and lights the ale
	/// indicator.
	/// </summary>
	public virtual void lenguaje (int lengRef) {
		manejadorSonidosCamara.huboSwich = true;
		PlayerPrefs.SetInt("lenguaje", lengRef);
		if(PlayerPrefs.GetInt("lenguaje") == 1){
			BxAds.GetInstance().SetApplicationLanguage("en");
		}
		if(PlayerPrefs.GetInt("lenguaje") == 2){
			BxAds.GetInstance().SetApplicationLanguage("es");
		}
		if(PlayerPrefs.GetInt("lenguaje") == 3){
			BxAds.GetInstance().SetApplicationLanguage("pt");
		}
		if(PlayerPrefs.GetInt("lenguaje") == 4){
			BxAds.GetInstance().SetApplicationLanguage("it");
		}
		if(PlayerPrefs.GetInt("lenguaje") == 5){
			BxAds.GetInstance().SetApplicationLanguage("fr");
		}
		if(PlayerPrefs.GetInt("lenguaje") == 6){
			BxAds.GetInstance().SetApplicationLanguage("de");
		}
		if(PlayerPrefs.GetInt("lenguaje") == 7){
			BxAds.GetInstance().SetApplicationLanguage("ru");
		}
	}

	/// <summary>
	/// Each branch turns on one of the seven objects and turns off the other six.
	/// </summary>
	public virtual void indicadorLengSelec (int lenguaje) {
		if (lenguaje == 1) {
			esp.SetActive(false);
			eng.SetActive(true);
			pt.SetActive(false);
			ru.SetActive(false);
			fr.SetActive(false);
			it.SetActive(false);
	    	ale.SetActive(false);
		} else if (lenguaje == 2) {
			esp.SetActive(true);
			eng.SetActive(false);
			pt.SetActive(false);
			ru.SetActive(false);
			fr.SetActive(false);
			it.SetActive(false);
	    	ale.SetActive(false);
		}else if (lenguaje == 3) {
			esp.SetActive(false);
			eng.SetActive(false);
			pt.SetActive(true);
			ru.SetActive(false);
			fr.SetActive(false);
			it.SetActive(false);
	    	ale.SetActive(false);
		}else if (lenguaje == 4) {
			esp.SetActive(false);
			eng.SetActive(false);
			pt.SetActive(false);
			ru.SetActive(false);
			fr.SetActive(false);
			it.SetActive(true);
	    	ale.SetActive(false);
		}else if (lenguaje == 5) {
			esp.SetActive(false);
			eng.SetActive(false);
			pt.SetActive(false);
			ru.SetActive(false);
			fr.SetActive(true);
			it.SetActive(false);
	    	ale.SetActive(false);
		}else if (lenguaje == 6) {
			esp.SetActive(false);
			eng.SetActive(false);
			pt.SetActive(false);
			ru.SetActive(false);
			fr.SetActive(false);
			it.SetActive(false);
	    	ale.SetActive(true);
		}else if (lenguaje == 7) {
			esp.SetActive(false);
			eng.SetActive(false);
			pt.SetActive(false);
			ru.SetActive(true);
			fr.SetActive(false);
			it.SetActive(false);
	    	ale.SetActive(false);
		}
	}

	/// <summary>
	/// errorDePixel is set before redimensionarTerreno is called; 1.0f differs from 100.0f, so
	/// Update then shows high.
	/// </summary>
	public virtual void graficosAhight () {
		manejadorSonidosCamara.huboSwich = true;
		redimAutoResolTerreno.errorDePixel = 1.0f;
		redimAutoResolTerreno.redimensionarTerreno();
	}

	public virtual void graficosAlow () {
		manejadorSonidosCamara.huboSwich = true;
		redimAutoResolTerreno.errorDePixel = 100.0f;
		redimAutoResolTerreno.redimensionarTerreno();
	}

	/// <summary>
	/// Opens the inspector-set URLpolicy with Application.OpenURL.
	/// </summary>
	public virtual void privatePolicy () {
		Application.OpenURL(URLpolicy);
	}

	public virtual void Main () {
	}
}
