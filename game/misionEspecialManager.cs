/*
 * Unlocks a special mission when the configured PlayerPrefs string conditions all hold. Start
 * marks the "cumple_siempre" key, then actualizacionCondiciones writes "SI" flags from area, nivel
 * and trofeos. Next, verCantCondiciones sets how many matches are needed, and revisarCondiciones
 * counts the matches and hides bloqueador on success. This order matters because each step reads
 * what the one before it wrote. The remaining methods show or hide the missing-resource panel, or
 * leave for salidaNombre after 0.3 seconds.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class misionEspecialManager : MonoBehaviour
{
	[Header("===> SETEO DEL OBJETO")]
	[Tooltip("id del objeto (tener cuidado que no se repita en el juego)")]
	public string IDmision;

	[Tooltip("aca el nombre de la escena hacia donde quiero salir")]
	public string salidaNombre;

	[Header("===>CHECK DE PLAYERPREFS!")]
	[Tooltip("Nombre de la condicion 1 para que chequee si ya se cumpli (es un playerPrefs.String)")]
	public string NombrePrefsCondicion1;

	[Tooltip("valor a chequear en la condicion 1 (UN STRING)")]
	public string ValorCond1;

	[Tooltip("Nombre de la condicion 2 para que chequee si ya se cumpli (es un playerPrefs.String)")]
	public string NombrePrefsCondicion2;

	[Tooltip("valor a chequear en la condicion 2 (UN STRING)")]
	public string ValorCond2;

	[Tooltip("Nombre de la condicion 3 para que chequee ")]
	public string NombrePrefsCondicion3;

	[Tooltip("valor a chequear en la condicion ")]
	public string ValorCond3;

	[Tooltip("Nombre de la condicion 4 para que chequee ")]
	public string NombrePrefsCondicion4;

	[Tooltip("valor a chequear en la condicion ")]
	public string ValorCond4;

	[Header("===> VARIABLES INTERNAS")]
	public bool misionHabilitada;

	public GameObject panelFaltaRecurso;

	public int cantCondiciones;

	public GameObject bloqueador;

	public int condiciones;

	public virtual void Start()
	{
		// This key always holds "SI", so a slot named cumple_siempre with the value SI always
		// counts as met.
		PlayerPrefs.SetString("cumple_siempre", "SI");
		actualizacionCondiciones();
		verCantCondiciones();
		revisarCondiciones();
		// The clamp runs after revisarCondiciones, so it does not change the result worked out in
		// Start.
		if (cantCondiciones <= 1)
		{
			cantCondiciones = 1;
		}
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Each Escape press calls cerrarFaltaRecurso, whether or not the panel is open.
			cerrarFaltaRecurso();
		}
	}

	public virtual void revisarCondiciones()
	{
		// A slot counts only when its stored string equals the expected value and is not empty, so
		// an unnamed slot, which reads as "", never counts. The count adds onto the field's
		// current value.
		if ((PlayerPrefs.GetString(NombrePrefsCondicion1) == ValorCond1) && (PlayerPrefs.GetString(NombrePrefsCondicion1) != string.Empty))
		{
			condiciones++;
		}
		if ((PlayerPrefs.GetString(NombrePrefsCondicion2) == ValorCond2) && (PlayerPrefs.GetString(NombrePrefsCondicion2) != string.Empty))
		{
			condiciones++;
		}
		if ((PlayerPrefs.GetString(NombrePrefsCondicion3) == ValorCond3) && (PlayerPrefs.GetString(NombrePrefsCondicion3) != string.Empty))
		{
			condiciones++;
		}
		if ((PlayerPrefs.GetString(NombrePrefsCondicion4) == ValorCond4) && (PlayerPrefs.GetString(NombrePrefsCondicion4) != string.Empty))
		{
			condiciones++;
		}
		// This amounts to unlocking when condiciones equals cantCondiciones, from 1 to 4. With
		// slots 1 and 2 named and both matching, the count is 2 against 2 and the mission unlocks.
		// With only slot 2 named and matching, the count is 1 against 2 and it stays locked.
		switch (condiciones)
		{
		case 1:
		{
			if (cantCondiciones == 1)
			{
				misionHabilitada = true;
			}
			break;
		}
		case 2:
		{
			if (cantCondiciones == 2)
			{
				misionHabilitada = true;
			}
			break;
		}
		case 3:
		{
			if (cantCondiciones == 3)
			{
				misionHabilitada = true;
			}
			break;
		}
		case 4:
		{
			if (cantCondiciones == 4)
			{
				misionHabilitada = true;
			}
			break;
		}
		}
		if (misionHabilitada)
		{
			bloqueador.SetActive(false);
		}
	}

	/// <summary>
	/// cantCondiciones becomes the highest-numbered named slot, not the number of named slots, so
	/// naming only slot 3 requires 3 matches.
	/// </summary>
	public virtual void verCantCondiciones()
	{
		if (!string.IsNullOrEmpty(NombrePrefsCondicion1))
		{
			cantCondiciones = 1;
		}
		if (!string.IsNullOrEmpty(NombrePrefsCondicion2))
		{
			cantCondiciones = 2;
		}
		if (!string.IsNullOrEmpty(NombrePrefsCondicion3))
		{
			cantCondiciones = 3;
		}
		if (!string.IsNullOrEmpty(NombrePrefsCondicion4))
		{
			cantCondiciones = 4;
		}
	}

	public virtual void avisarFaltaRecurso()
	{
		// These static flags go to the specials menu and the camera sound manager;
		// cerrarFaltaRecurso does not clear them.
		menuEspecialesManager.bloqueoSalida = true;
		manejadorSonidosCamara.bloqueado = true;
		panelFaltaRecurso.SetActive(true);
	}

	public virtual void cerrarFaltaRecurso()
	{
		manejadorSonidosCamara.huboSwich = true;
		panelFaltaRecurso.SetActive(false);
	}

	public virtual void salirHacia()
	{
		manejadorSonidosCamara.huboSwich = true;
		StartCoroutine_Auto(salir());
	}

	public virtual IEnumerator salir()
	{
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel(salidaNombre);
	}

	public virtual void actualizacionCondiciones()
	{
		// Flags here are only ever set to "SI" and never reset, so once met they stay met. For
		// example, CALIFORNIA with nivel 6 sets birdsNeedsLevels and moneyNeedsLevels, while nivel
		// 5 sets neither.
		if (((PlayerPrefs.GetString("area") == "CALIFORNIA") && (5 < PlayerPrefs.GetInt("nivel"))) || ((PlayerPrefs.GetString("area") == "ALASKA") || ((PlayerPrefs.GetString("area") == "CANADA") || (PlayerPrefs.GetString("area") == "TERRANOVA"))))
		{
			PlayerPrefs.SetString("birdsNeedsLevels", "SI");
		}
		if (((PlayerPrefs.GetString("area") == "CALIFORNIA") && (5 < PlayerPrefs.GetInt("nivel"))) || ((PlayerPrefs.GetString("area") == "ALASKA") || ((PlayerPrefs.GetString("area") == "CANADA") || (PlayerPrefs.GetString("area") == "TERRANOVA"))))
		{
			PlayerPrefs.SetString("moneyNeedsLevels", "SI");
		}
		if (((PlayerPrefs.GetString("area") == "ALASKA") && (7 < PlayerPrefs.GetInt("nivel"))) || (PlayerPrefs.GetString("area") == "TERRANOVA"))
		{
			PlayerPrefs.SetString("carnivoresNeedsLevels", "SI");
		}
		// The trophy thresholds are above 59 for carnivores, above 39 for snakes, above 49 for
		// africa and above 14 for jurasic, so 45 trophies sets only snakesTrophies and
		// jurasicTrophies.
		if (59 < PlayerPrefs.GetInt("trofeos"))
		{
			PlayerPrefs.SetString("carnivoresTrophies", "SI");
		}
		if (((PlayerPrefs.GetString("area") == "ALASKA") && (4 < PlayerPrefs.GetInt("nivel"))) || (PlayerPrefs.GetString("area") == "TERRANOVA"))
		{
			PlayerPrefs.SetString("snakesNeedsLevels", "SI");
		}
		if (39 < PlayerPrefs.GetInt("trofeos"))
		{
			PlayerPrefs.SetString("snakesTrophies", "SI");
		}
		if (((PlayerPrefs.GetString("area") == "ALASKA") && (0 < PlayerPrefs.GetInt("nivel"))) || (PlayerPrefs.GetString("area") == "TERRANOVA"))
		{
			PlayerPrefs.SetString("africaNeedsLevels", "SI");
		}
		if (49 < PlayerPrefs.GetInt("trofeos"))
		{
			PlayerPrefs.SetString("africaTrophies", "SI");
		}
		if (((PlayerPrefs.GetString("area") == "CANADA") && (0 < PlayerPrefs.GetInt("nivel"))) || (PlayerPrefs.GetString("area") == "ALASKA") || (PlayerPrefs.GetString("area") == "TERRANOVA"))
		{
			PlayerPrefs.SetString("jurasicNeedsLevels", "SI");
		}
		if (14 < PlayerPrefs.GetInt("trofeos"))
		{
			PlayerPrefs.SetString("jurasicTrophies", "SI");
		}
	}
}
