/*
 * Runs a rating dialog. votoNumero records a score of 1 to 5, and Update lights that many stars
 * each frame. aceptarValoracion sends scores of 3 or less to the feedback panel and higher ones to
 * the rate-now panel. rateNow and sendFeedback call the ad library, and Escape and the other
 * buttons close the dialog.
 */
using UnityEngine;

public class rateManager : MonoBehaviour {
	public string URLmarket;
	public int valorDeVotacion;

	public GameObject estrella1;
	public GameObject estrella2;
	public GameObject estrella3;
	public GameObject estrella4;
	public GameObject estrella5;
	
	public GameObject panelRate;
	public GameObject panelEstrellas;
	public GameObject panelFeedback;
	public GameObject panelRateNow;
	public GameObject panelTanks;
	
	public virtual  void  Start (){

				
				panelEstrellas.SetActive(true);
				panelFeedback.SetActive(false);
				panelRateNow.SetActive(false);
				panelTanks.SetActive(false);
		}
	
	// Update is called once per frame
	public virtual  void  Update (){
		
		if (Input.GetKeyDown ( KeyCode.Escape)) {
						manejadorSonidosCamara.huboSwich = true;
			panelRate.SetActive(false);}
		
		switch (valorDeVotacion) {
		// With no vote yet (0), the first star is lit as for 1; any value outside 0 to 5 leaves
		// the stars as they were.
		case 0:
			estrella1.SetActive(true);
			estrella2.SetActive(false);
			estrella3.SetActive(false);
			estrella4.SetActive(false);
			estrella5.SetActive(false);
			break;
		case 1:
			estrella1.SetActive(true);
			estrella2.SetActive(false);
			estrella3.SetActive(false);
			estrella4.SetActive(false);
			estrella5.SetActive(false);
			break;
		case 2:
			estrella1.SetActive(true);
			estrella2.SetActive(true);
			estrella3.SetActive(false);
			estrella4.SetActive(false);
			estrella5.SetActive(false);
			break;
		case 3:
			estrella1.SetActive(true);
			estrella2.SetActive(true);
			estrella3.SetActive(true);
			estrella4.SetActive(false);
			estrella5.SetActive(false);
			break;
		case 4:
			estrella1.SetActive(true);
			estrella2.SetActive(true);
			estrella3.SetActive(true);
			estrella4.SetActive(true);
			estrella5.SetActive(false);
			break;
		case 5:
			estrella1.SetActive(true);
			estrella2.SetActive(true);
			estrella3.SetActive(true);
			estrella4.SetActive(true);
			estrella5.SetActive(true);
			break;
		
		}
		

	
		}

	
	public virtual  void  aceptarValoracion (){
			manejadorSonidosCamara.huboSwich = true;
		// For example, 3 opens feedback and 4 opens rate now; an untouched score of 0 counts as
		// low.
		if (valorDeVotacion <= 3)
						panelFeedback.SetActive (true);
				else
						panelRateNow.SetActive (true);
		panelEstrellas.SetActive (false);
	}
	
	public virtual  void  votoNumero ( int valor  ){
			manejadorSonidosCamara.huboSwich = true;
		// Only 1 to 5 are accepted; any other value keeps the previous score.
		switch (valor) {
		case 1:
			valorDeVotacion=1;
			break;
		case 2:
			valorDeVotacion=2;
			break;
		case 3:
			valorDeVotacion=3;
			break;
		case 4:
			valorDeVotacion=4;
			break;
		case 5:
			valorDeVotacion=5;
			break;
		
		}
		
		
		}
	
	
	public virtual  void  rateNow (){
			manejadorSonidosCamara.huboSwich = true;
		
		// Calls HasRated and then Rate with URLmarket, and then closes the rating panel.
		BxLib.BxAds.BxAds.GetInstance ().HasRated ();
		BxLib.BxAds.BxAds.GetInstance ().Rate (URLmarket);

		panelRate.SetActive(false);
			}
	
	public virtual  void  remember_late (){
			manejadorSonidosCamara.huboSwich = true;
		panelRate.SetActive(false);
		
		}
	
	
	
	
	
	public virtual  void  Xbutton (){
			manejadorSonidosCamara.huboSwich = true;
		panelRate.SetActive(false);
		}
	
	public virtual  void  sendFeedback (){
			manejadorSonidosCamara.huboSwich = true;
		
		BxLib.BxAds.BxAds.GetInstance ().SendFeedback ();
	
		
		// Replaces the feedback panel with the thanks panel; the rating panel stays open.
		panelFeedback.SetActive(false);
		panelTanks.SetActive(true);
		
	}
	
	
}
