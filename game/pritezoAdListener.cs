/*
 * Turns the ad library's close callbacks into public static flags and PlayerPrefs changes for
 * other code to read. The exit callback quits the application. Rewarded closes pay diamonds or
 * coins according to a reward type stored in PlayerPrefs.
 */
using UnityEngine;
using BxLib.BxAds;
using UnityEngine.UI;


public class pritezoAdListener : IBXListener {

	public static bool habPlay;
	public static bool habBotones;
	public static bool habSalidaNivelWin;
	public static bool habilitoRecarga;
	public static bool noTerminoVideo;
	public static bool habSalidaNivelLose;
	public static bool pagoDiamante;
	public static bool pagoPlata;

	public static bool realizoUnaCompra;

	/// <summary>
	/// Read by onAdLoseClosed: "SI" means leaving the level and is cleared after use, while any
	/// other value, empty included, enables a level reload.
	/// </summary>
	public static string saliendoNivel = string.Empty;


	public void onAdLoadClosed()
	{
		habPlay = true;
		Debug.Log ("" + ">>>> estoy en pritezoAdListener (   onAdLoadClosed()   ) >> ahora habilito el menu    :" + habPlay);

	}

	public void onAdWinClosed()
	{
		habSalidaNivelWin = true;
		Debug.Log ("" + ">>> estoy en pritezoAdListener (   onAdWinClosed()   )   habilito la salida en vidasYpuntos >> salir()" );
	}

	public void onAdLoseClosed()
	{
		if (saliendoNivel == "SI") {		
			saliendoNivel = string.Empty;
			habSalidaNivelLose = true;
			Debug.Log ("" + "estoy en pritezoAdListener (   onAdLoseClosed()   )   habilito la salida en vidasYpuntos habSalidaNivelLose=true" );

		} else {
			habilitoRecarga = true;
			Debug.Log ("" + "estoy en pritezoAdListener (   onAdLoseClosed()   )  NO SALGO DE NIVEL >> habilitoRecarga de nivel" );
		}	
		// After "SI" the field is already empty, so this only repeats the reload flag for "NO".
		if (saliendoNivel == "NO") {
			habilitoRecarga = true;
			Debug.Log ("" + "estoy en pritezoAdListener (   onAdLoseClosed()   )  NO SALGO DE NIVEL >> habilitoRecarga de nivel" );

		}

			
	}

	public void onAdExitClosed()
	{
		Debug.Log ("" + "estoy en pritezoAdListener (   onAdExitClosed()   ) entonces salgo del juego.. application.Quit()" );
		Application.Quit ();
	}

	public void onAdRewardedClosed(bool completedVideo)
	{
		int esReward = PlayerPrefs.GetInt("tipoDeReward",-1); // tipo : -1 la primera vez , 0=diamante , 1= plata 

		// The default -1 means no reward type is stored, so nothing is paid and no flag is set.
		if (esReward != -1) { // Me aseguro de q no de dinero ni diamantes y q venga de Reward 

			if (completedVideo) {
				
				switch (esReward) { // 0=diamante , 1= plata
				
				case 0:
					Debug.Log ("" + "entre en listener OnAdRewardedClosed (en pritezoAdListener) video cerró > regalo diamante Y habilito cartel que avisa que ya cobró");
					// Falls back to 1 when the property is missing; for example, 3 stored diamonds
					// become 4.
					int diamantes = BxAds.GetInstance ().GetIntProperty ("rewarded_ad_diamonds", 1);  // pasar aca el valor del dinero
					PlayerPrefs.SetInt ("diamantes", PlayerPrefs.GetInt ("diamantes") + diamantes);
					GPservicesManejador.sumoUnDiamante();
					pagoDiamante = true;
					break;
				case 1:
					Debug.Log ("" + "entre en listener OnAdRewardedClosed (en pritezoAdListener) video cerró > regalo plata Y habilito cartel que avisa que ya cobró");
					int plata = BxAds.GetInstance ().GetIntProperty ("rewarded_ad_coins", 50);  // pasar aca el valor del dinero
					PlayerPrefs.SetInt ("dinero", PlayerPrefs.GetInt ("dinero") + plata);
					pagoPlata = true;
					break;
				}
				// Removing the key makes the next close read -1, so each stored type pays once. An
				// unknown type is also removed without any payment.
				PlayerPrefs.DeleteKey ("tipoDeReward");


			} else {
				Debug.Log ("No termino de ver video");
				// The key is kept here, so a later completed video still pays the stored type.
				noTerminoVideo = true;
			}

		}
	}

	public void onGPGLogin(){}
	public void onGPGLogout(){}

}
