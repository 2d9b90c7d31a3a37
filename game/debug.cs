/*
 * Test buttons that edit the saved game directly: move the level up or down, add or zero money,
 * add diamonds, trophies or energy, reset progress, and load a scene by name. Most of them set the
 * huboCargaArma sound flag first.
 */
using UnityEngine;
using System;

[Serializable]
public class debug : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void subirNivel()
	{
		manejadorSonidosCamara.huboCargaArma = true;
		PlayerPrefs.SetInt("nivel", PlayerPrefs.GetInt("nivel") + 1);
	}

	public virtual void bajarNivel()
	{
		manejadorSonidosCamara.huboCargaArma = true;
		// The level never drops below 1 through this button; at level 1 nothing changes.
		if (PlayerPrefs.GetInt("nivel") >= 2)
		{
			PlayerPrefs.SetInt("nivel", PlayerPrefs.GetInt("nivel") - 1);
		}
	}

	/// <summary>
	/// Steps per press: +500 money here, +1 diamond and +5 trophies in the next two methods.
	/// </summary>
	public virtual void sumarDinero()
	{
		manejadorSonidosCamara.huboCargaArma = true;
		PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") + 500);
	}

	public virtual void ceroDinero()
	{
		manejadorSonidosCamara.huboCargaArma = true;
		PlayerPrefs.SetInt("dinero", 0);
	}

	public virtual void sumarDiamantes()
	{
		manejadorSonidosCamara.huboCargaArma = true;
		PlayerPrefs.SetInt("diamantes", PlayerPrefs.GetInt("diamantes") + 1);
	}

	public virtual void sumarTrofeos()
	{
		manejadorSonidosCamara.huboCargaArma = true;
		PlayerPrefs.SetInt("trofeos", PlayerPrefs.GetInt("trofeos") + 5);
	}

	/// <summary>
	/// Resets to CALIFORNIA level 1 and clears counters, licenses, purchase flags and first-time
	/// hint keys. Diamonds, energy and the bloqueosTemporales cooldown keys are not touched.
	/// </summary>
	public virtual void resetearJuego()
	{
		PlayerPrefs.SetInt("nivelFantasy", 0);
		PlayerPrefs.SetInt("trofeos", 0);
		PlayerPrefs.SetInt("dinero", 0);
		PlayerPrefs.SetInt("medallas", 0);
		manejadorSonidosCamara.huboCargaArma = true;
		PlayerPrefs.SetInt("nivel", 1);
		PlayerPrefs.SetString("area", "CALIFORNIA");
		PlayerPrefs.SetString("habilitoBotonNivXMoney", "NO");
		// Setting these keys back to 0 lets cartelNuevoNivel show its one-time hints again.
		PlayerPrefs.SetInt("cofre4hsPrimeraVez", 0);
		PlayerPrefs.SetString("habilitoBotonNivXMoney", string.Empty);
		PlayerPrefs.SetString("habilitoBotonNivDiario", string.Empty);
		PlayerPrefs.SetString("habilitoBotonNivFantasy", string.Empty);
		PlayerPrefs.SetInt("fantasyPrimera", 0);
		PlayerPrefs.SetInt("moneyPrimera", 0);
		PlayerPrefs.SetInt("diariasPrimera", 0);
		PlayerPrefs.SetInt("manito", 0);
		PlayerPrefs.SetString("birdsNeedsLevels", string.Empty);
		PlayerPrefs.SetString("moneyNeedsLevels", string.Empty);
		PlayerPrefs.SetString("carnivoresNeedsLevels", string.Empty);
		PlayerPrefs.SetString("snakesNeedsLevels", string.Empty);
		PlayerPrefs.SetString("africaNeedsLevels", string.Empty);
		PlayerPrefs.SetString("jurasicNeedsLevels", string.Empty);
		PlayerPrefs.SetString("carnivoresTrophies", string.Empty);
		PlayerPrefs.SetString("snakesTrophies", string.Empty);
		PlayerPrefs.SetString("africaTrophies", string.Empty);
		PlayerPrefs.SetString("jurasicTrophies", string.Empty);
		// An empty license string reads as not owned, because compraLicencia and canvasInfoManager
		// only count "SI".
		PlayerPrefs.SetString("birdsLicence", string.Empty);
		PlayerPrefs.SetString("africaLicence", string.Empty);
		PlayerPrefs.SetString("carnivoresLicence", string.Empty);
		PlayerPrefs.SetString("jurasicLicence", string.Empty);
		PlayerPrefs.SetString("snakesLicence", string.Empty);
		PlayerPrefs.SetString("basicLicence", string.Empty);
		PlayerPrefs.SetString("carabinaComprada", string.Empty);
	}

	public virtual void irMision(string mision)
	{
		Application.LoadLevel(mision);
	}

	public virtual void aumentarEnergia()
	{
		PlayerPrefs.SetInt("energia", PlayerPrefs.GetInt("energia") + 1);
	}
}
