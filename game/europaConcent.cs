using UnityEngine;

public class europaConcent : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}//end mnd
	
	// Update is called once per frame
	void Update () {
		// The back key closes this consent panel and signals a switch sound.
		if(Input.GetKeyDown(KeyCode.Escape)){
			manejadorSonidosCamara.huboSwich=true;
			gameObject.SetActive(false);
		}//end esca
	}//end update

	public void revokeConsent() {
		manejadorSonidosCamara.huboSwich=true;
		// Stores consent as not accepted through the ad library.
		BxLib.BxAds.BxAds.GetInstance().saveConsentAccepted(false);
	}//end revo

	public void ruidoSwich(){
		manejadorSonidosCamara.huboSwich=true;
	}//end swi
}//end class
