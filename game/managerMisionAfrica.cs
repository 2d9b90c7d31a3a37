/*
 * Tracks one achievement in PlayerPrefs under idLogro: 0 is locked, 1 is reached but unclaimed,
 * and 2 is claimed. Start promotes 0 to 1 when the stored counter nombreCondicion is at least
 * valorCondicion, for example 12 against 10. Update reflects the state in the two overlays, and
 * cobrarRecompensa pays out and sets state 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class managerMisionAfrica : MonoBehaviour {

	public string idLogro;
	public string nombreCondicion;
	public int valorCondicion;
	public GameObject bloqueador;
	public GameObject tilde;

	public Text textoDinero;
	public Text textoTrofeos;
	public Text textoMedallas;
	public Text textoDiamantes;
	// Use this for initialization
	void Start () {
		// A missing key reads as 0, so an untouched achievement counts as locked.
		if(PlayerPrefs.GetInt(idLogro)==0&&PlayerPrefs.GetInt(nombreCondicion)>=valorCondicion){
			PlayerPrefs.SetInt(idLogro,1);
		}
	}//end start
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt(idLogro)==0){
			bloqueador.SetActive(true);
			tilde.SetActive(false);
		}
		if(PlayerPrefs.GetInt(idLogro)==1){
			// bloqueador is hidden only in state 1.
			bloqueador.SetActive(false);
			tilde.SetActive(false);
		}
		if(PlayerPrefs.GetInt(idLogro)==2){
			bloqueador.SetActive(true);
			tilde.SetActive(true);
		}
	}//end update

	public void cobrarRecompensa(){
		manejadorSonidosCamara.compra=true;
		// Each reward amount is parsed from its label, so non-numeric text makes int.Parse throw
		// before state 2 is saved.
		PlayerPrefs.SetInt("dinero",(PlayerPrefs.GetInt("dinero")+int.Parse(textoDinero.text)));
		PlayerPrefs.SetInt("trofeos",(PlayerPrefs.GetInt("trofeos")+int.Parse(textoTrofeos.text)));
		PlayerPrefs.SetInt("medallas",(PlayerPrefs.GetInt("medallas")+int.Parse(textoMedallas.text)));
		PlayerPrefs.SetInt("diamantes",(PlayerPrefs.GetInt("diamantes")+int.Parse(textoDiamantes.text)));
		PlayerPrefs.SetInt(idLogro,2);
	}//end cobrar
}//end class
