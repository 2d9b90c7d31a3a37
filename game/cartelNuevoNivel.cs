/*
 * Reward popup driven by estado. Each call to proximoEstado advances one step: money reward, then
 * trophy reward, then a diamond if one was earned. At step 4 it arms first-time hints and hides
 * the popup. Start makes the first call, which shows the money, and reveals three stars half a
 * second apart.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

[Serializable]
public class cartelNuevoNivel : MonoBehaviour
{
	public GameObject estrella1;

	public GameObject estrella2;

	public GameObject estrella3;

	public int estado;

	public Text textoRecompensa;

	public GameObject PanelTrofeos;

	public GameObject PanelDinero;

	public GameObject PanelDiamantes;

	public GameObject manito;

	public GameObject panelBrilloAdiarias;

	public GameObject panelBrilloAmoney;

	public GameObject panelBrilloAfantasy;

	public virtual void Start()
	{
		proximoEstado();
		StartCoroutine_Auto(secuenciaEstrellas());
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator secuenciaEstrellas()
	{
		estrella1.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		estrella2.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		estrella3.SetActive(true);
	}

	public virtual void proximoEstado()
	{
		// Only the first call, at estado 0, sets the level-won sound flag; later steps set the
		// purchase sound flag.
		if (estado == 0)
		{
			manejadorSonidosCamara.ganoNivel = true;
		}
		else
		{
			manejadorSonidosCamara.compra = true;
		}
		estado++;
		if (estado == 1)
		{
			PanelDinero.SetActive(true);
			PanelTrofeos.SetActive(false);
			PanelDiamantes.SetActive(false);
			textoRecompensa.text = PlayerPrefs.GetInt("dineroAcobrar").ToString();
		}
		if (estado == 2)
		{
			PanelDinero.SetActive(false);
			PanelTrofeos.SetActive(true);
			PanelDiamantes.SetActive(false);
			textoRecompensa.text = PlayerPrefs.GetInt("trofeosAcobrar").ToString();
		}
		if (estado == 3)
		{
			// Without a diamond, the method calls itself to skip straight to step 4, which arms
			// the hints and hides the popup. The outer call then also reaches the step-4 block,
			// but by then the first-time keys are 10, so it only hides the object again.
			if (PlayerPrefs.GetString("ganoDiamantes") == "SI")
			{
				PanelDinero.SetActive(false);
				PanelTrofeos.SetActive(false);
				PanelDiamantes.SetActive(true);
				textoRecompensa.text = "1";
				// Setting the flag back to "NO" means a diamond award is shown once.
				PlayerPrefs.SetString("ganoDiamantes", "NO");
			}
			else
			{
				proximoEstado();
			}
		}
		if (estado != 4)
		{
			return;
		}
		// Each hint is guarded by a key that is set to 10 once it fires, so it appears once;
		// debug.resetearJuego sets these keys back to 0. At CALIFORNIA level 3, both the chest
		// hint and the fantasy hint can fire together.
		if (PlayerPrefs.GetString("area") == "CALIFORNIA" && PlayerPrefs.GetInt("nivel") == 3 && PlayerPrefs.GetInt("cofre4hsPrimeraVez") == 0)
		{
			manejador_TIEMPOScofresBonific.liberoPrimerCofre = true;
			PlayerPrefs.SetInt("cofre4hsPrimeraVez", 10);
			manito.SetActive(true);
		}
		if (PlayerPrefs.GetString("area") == "CALIFORNIA" && PlayerPrefs.GetInt("nivel") >= 2 && PlayerPrefs.GetInt("fantasyPrimera") == 0)
		{
			panelBrilloAfantasy.SetActive(true);
			PlayerPrefs.SetInt("fantasyPrimera", 10);
		}
		if (PlayerPrefs.GetString("area") == "CALIFORNIA" && PlayerPrefs.GetInt("nivel") >= 4 && PlayerPrefs.GetInt("diariasPrimera") == 0)
		{
			panelBrilloAdiarias.SetActive(true);
			PlayerPrefs.SetInt("diariasPrimera", 10);
		}
		gameObject.SetActive(false);
	}
}
