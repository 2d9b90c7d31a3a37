/*
 * Drives a reward-video offer panel. Escape and the close button hide it and clear this class's
 * static flag and menu1Manager.mostrandoAlgunCartel. The store button enables the store and hides
 * the panel. Each video button logs an analytics event, stores the reward type, asks the ad
 * library for a rewarded ad and hides the panel.
 */
using UnityEngine;

public class panelRewardVideo : MonoBehaviour {

	
	/// <summary>
	/// Static, so every instance and other scripts share one value for whether the panel is
	/// showing.
	/// </summary>
	public static bool mostrandoPanelReward;
	public GameObject cartelNoTerminoVideo;

	// Use this for initialization
	public virtual  void  Start (){
		}
	
	// Update is called once per frame
	public virtual  void  Update (){
	
		if (Input.GetKeyDown ( KeyCode.Escape)) {
			gameObject.SetActive(false);
			manejadorSonidosCamara.huboSwich = true;
										menu1Manager.mostrandoAlgunCartel=false;
										panelRewardVideo. mostrandoPanelReward=false;
				}
		}


	public virtual  void  storeButton (){
		canvasSTORE.STOREhabilitado = true;
		gameObject.SetActive(false);
		manejadorSonidosCamara.huboSwich = true;
		panelRewardVideo. mostrandoPanelReward=false;
		}


	public virtual  void  cerrarButton (){

		gameObject.SetActive(false);
		manejadorSonidosCamara.huboSwich = true;
		menu1Manager.mostrandoAlgunCartel=false;
		panelRewardVideo. mostrandoPanelReward=false;
	}


	public virtual  void  videoXdiamante (){
		
						analyticsManager.saveEvent("Rewarded", "Purchased", "videoXdiamond");
						// The diamond, and its achievement step, come from the ad listener once the
						// video is watched to the end.
						manejadorSonidosCamara.huboSwich = true;
						Debug.Log ("toque VIDEO X DIAMANTE BxAds.GetInstance().ShowRewardedAd() (linea555 menu1) ");
						// Stored before the ad is requested so the reward can be chosen after the
						// video: 0 here and 1 in videoXdinero.
						PlayerPrefs.SetInt ("tipoDeReward", 0);
						BxLib.BxAds.BxAds.GetInstance ().ShowRewardedAd ();
						gameObject.SetActive (false);
						panelRewardVideo.mostrandoPanelReward = false;
				}
		
		
	
		
	public virtual  void  videoXdinero (){		
				
						analyticsManager.saveEvent("Rewarded", "Purchased", "videoXmoney");
						manejadorSonidosCamara.huboSwich = true;
						Debug.Log ("toque VIDEO X PLATA BxAds.GetInstance().ShowRewardedAd() (linea555 menu1) ");
						PlayerPrefs.SetInt ("tipoDeReward", 1);
						BxLib.BxAds.BxAds.GetInstance ().ShowRewardedAd ();
						gameObject.SetActive (false);
						panelRewardVideo.mostrandoPanelReward = false;
				}	
		}
