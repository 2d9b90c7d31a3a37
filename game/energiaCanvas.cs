/*
 * Shows the stored energy from PlayerPrefs every frame and plays feedback when other code raises
 * the static flags animar or noEnergia. Update clears each flag before starting its coroutine, so
 * one request gives one run.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;

public class energiaCanvas : MonoBehaviour {
	public GameObject rayitoRojo;
	public GameObject rayitoSeVa;
	public Text textoEnergia;
	[NonSerialized]
	public static bool animar;
	[NonSerialized]
	public static bool noEnergia;

	// Use this for initialization
	void Start () {
	}//mnd
	
	// Update is called once per frame
	void Update () {
		textoEnergia.text=(PlayerPrefs.GetInt("energia")).ToString();
		if(animar==true){
			animar=false;
			StartCoroutine(tocoBotonPlay());
		}
		if(noEnergia==true){
			noEnergia=false;
			StartCoroutine(noEnergiaAnim());
		}
	}//end update

	IEnumerator noEnergiaAnim(){
		manejadorSonidosCamara.bloqueado=true;
		rayitoRojo.SetActive(true);
		yield return new WaitForSeconds(2);
		rayitoRojo.SetActive(false);
	}//end no

	IEnumerator tocoBotonPlay() {
		// Energy of zero or more shows rayitoSeVa, and nothing here hides it again; negative
		// energy sets manejadorSonidosCamara.bloqueado and shows the red bolt for 2 s.
		if(PlayerPrefs.GetInt("energia")>=0){
			rayitoSeVa.SetActive(true);
		}else{
			manejadorSonidosCamara.bloqueado=true;
			rayitoRojo.SetActive(true);
			yield return new WaitForSeconds(2);
			rayitoRojo.SetActive(false);
		}
	}//end toco 

}//end class
