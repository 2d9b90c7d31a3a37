/*
 * Runs the daily missions menu. Both reward methods clear misionesDiariasSeteado, grant the reward
 * in PlayerPrefs and reload menuMisionesDiarias, while jugarMisionDiaria loads "LEVEL_day" plus
 * the mission number.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class misionesDiarias : MonoBehaviour
{
	public AudioClip sonidoDinero;

	public virtual void Start()
	{
		analyticsManager.saveScreen("menu_daily");
	}

	public virtual void Update()
	{
	}

	public virtual void cobrarMaletin(int cantidad)
	{
		PlayerPrefs.SetString("misionesDiariasSeteado", "NO");
		if (PlayerPrefs.GetString("fxSound") == "SI")
		{
			GetComponent<AudioSource>().PlayOneShot(sonidoDinero, 1f);
		}
		// cantidad is added as given, so a negative value lowers dinero.
		PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") + cantidad);
		Application.LoadLevel("menuMisionesDiarias");
	}

	public virtual void cobrarArma(string arma)
	{
		PlayerPrefs.SetString("misionesDiariasSeteado", "NO");
		if (PlayerPrefs.GetString("fxSound") == "SI")
		{
			GetComponent<AudioSource>().PlayOneShot(sonidoDinero, 1f);
		}
		string _nombrePlayerPrefsComprobador = null;
		_nombrePlayerPrefsComprobador = arma + "_comprada";
		// Ownership is recorded as the integer 10 under the weapon name plus "_comprada".
		PlayerPrefs.SetInt(_nombrePlayerPrefsComprobador, 10);
		Application.LoadLevel("menuMisionesDiarias");
	}

	public virtual void jugarMisionDiaria(int numeroMision)
	{
		Application.LoadLevel("LEVEL_day" + numeroMision.ToString());
	}
}
