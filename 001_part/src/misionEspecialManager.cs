using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityScript.Lang;

/// <summary>
/// Unlocks a special mission when the number of matching PlayerPrefs conditions equals the number
/// of configured condition names.
/// </summary>
[System.Serializable]
public class misionEspecialManager : MonoBehaviour
{
	/// <summary>
	/// IDmision must be unique in the game.
	/// </summary>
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
		// Lets a condition use "cumple_siempre" with value "SI" as one that is always met.
		UnityEngine.PlayerPrefs.SetString("cumple_siempre", "SI");
		// Order matters: the flags are written first, the configured slots are counted next, and
		// only then are the flags compared.
		this.actualizacionCondiciones();
		this.verCantCondiciones();
		this.revisarCondiciones();
		// This runs after revisarCondiciones, so a mission with no configured names stays locked
		// because condiciones is 0.
		if ((this.cantCondiciones <= 1))
		{
			this.cantCondiciones = 1;
		}
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			this.cerrarFaltaRecurso();
		}
	}

	/// <summary>
	/// condiciones is never reset here, so each further call adds onto the previous count. An empty
	/// stored value never counts as a match, even when the expected value is empty too.
	/// </summary>
	public virtual void revisarCondiciones()
	{
		if (((UnityEngine.PlayerPrefs.GetString(this.NombrePrefsCondicion1) == this.ValorCond1) && (UnityEngine.PlayerPrefs.GetString(this.NombrePrefsCondicion1) != string.Empty)))
		{
			this.condiciones++;
		}
		if (((UnityEngine.PlayerPrefs.GetString(this.NombrePrefsCondicion2) == this.ValorCond2) && (UnityEngine.PlayerPrefs.GetString(this.NombrePrefsCondicion2) != string.Empty)))
		{
			this.condiciones++;
		}
		if (((UnityEngine.PlayerPrefs.GetString(this.NombrePrefsCondicion3) == this.ValorCond3) && (UnityEngine.PlayerPrefs.GetString(this.NombrePrefsCondicion3) != string.Empty)))
		{
			this.condiciones++;
		}
		if (((UnityEngine.PlayerPrefs.GetString(this.NombrePrefsCondicion4) == this.ValorCond4) && (UnityEngine.PlayerPrefs.GetString(this.NombrePrefsCondicion4) != string.Empty)))
		{
			this.condiciones++;
		}
		int _value = this.condiciones;
		switch (_value)
		{
		case 1:
		{
			if ((this.cantCondiciones == 1))
			{
				this.misionHabilitada = true;
			}
			break;
		}
		case 2:
		{
			if ((this.cantCondiciones == 2))
			{
				this.misionHabilitada = true;
			}
			break;
		}
		case 3:
		{
			if ((this.cantCondiciones == 3))
			{
				this.misionHabilitada = true;
			}
			break;
		}
		case 4:
		{
			if ((this.cantCondiciones == 4))
			{
				this.misionHabilitada = true;
			}
			break;
		}
		}
		if (this.misionHabilitada)
		{
			this.bloqueador.SetActive(false);
		}
	}

	/// <summary>
	/// Takes the highest filled slot, so slots must be filled in order: filling only slot 3 sets 3
	/// and needs three matches that slots 1 and 2 cannot supply.
	/// </summary>
	public virtual void verCantCondiciones()
	{
		if (!string.IsNullOrEmpty(this.NombrePrefsCondicion1))
		{
			this.cantCondiciones = 1;
		}
		if (!string.IsNullOrEmpty(this.NombrePrefsCondicion2))
		{
			this.cantCondiciones = 2;
		}
		if (!string.IsNullOrEmpty(this.NombrePrefsCondicion3))
		{
			this.cantCondiciones = 3;
		}
		if (!string.IsNullOrEmpty(this.NombrePrefsCondicion4))
		{
			this.cantCondiciones = 4;
		}
	}

	/// <summary>
	/// Blocks the menu exit and the camera sounds while the panel is open.
	/// </summary>
	public virtual void avisarFaltaRecurso()
	{
		menuEspecialesManager.bloqueoSalida = true;
		manejadorSonidosCamara.bloqueado = true;
		this.panelFaltaRecurso.SetActive(true);
	}

	public virtual void cerrarFaltaRecurso()
	{
		manejadorSonidosCamara.huboSwich = true;
		this.panelFaltaRecurso.SetActive(false);
	}

	public virtual void salirHacia()
	{
		manejadorSonidosCamara.huboSwich = true;
		this.StartCoroutine_Auto(this.salir());
	}

	public virtual System.Collections.IEnumerator salir()
	{
		yield return new UnityEngine.WaitForSeconds(0.3f);
		UnityEngine.Application.LoadLevel(this.salidaNombre);
	}

	/// <summary>
	/// Turns saved progress into "SI" flags that can be named as conditions. Flags are only ever
	/// set here, never cleared. A trophy threshold is exclusive: "trofeos" must be 60 for
	/// carnivores, 40 snakes, 50 africa and 15 jurasic.
	/// </summary>
	public virtual void actualizacionCondiciones()
	{
		// Reached by passing level 5 in CALIFORNIA or by being in any later area.
		if ((((UnityEngine.PlayerPrefs.GetString("area") == "CALIFORNIA") && (5 < UnityEngine.PlayerPrefs.GetInt("nivel"))) || ((UnityEngine.PlayerPrefs.GetString("area") == "ALASKA") || ((UnityEngine.PlayerPrefs.GetString("area") == "CANADA") || (UnityEngine.PlayerPrefs.GetString("area") == "TERRANOVA")))))
		{
			UnityEngine.PlayerPrefs.SetString("birdsNeedsLevels", "SI");
		}
		if ((((UnityEngine.PlayerPrefs.GetString("area") == "CALIFORNIA") && (5 < UnityEngine.PlayerPrefs.GetInt("nivel"))) || ((UnityEngine.PlayerPrefs.GetString("area") == "ALASKA") || ((UnityEngine.PlayerPrefs.GetString("area") == "CANADA") || (UnityEngine.PlayerPrefs.GetString("area") == "TERRANOVA")))))
		{
			UnityEngine.PlayerPrefs.SetString("moneyNeedsLevels", "SI");
		}
		if ((((UnityEngine.PlayerPrefs.GetString("area") == "ALASKA") && (7 < UnityEngine.PlayerPrefs.GetInt("nivel"))) || (UnityEngine.PlayerPrefs.GetString("area") == "TERRANOVA")))
		{
			UnityEngine.PlayerPrefs.SetString("carnivoresNeedsLevels", "SI");
		}
		if ((59 < UnityEngine.PlayerPrefs.GetInt("trofeos")))
		{
			UnityEngine.PlayerPrefs.SetString("carnivoresTrophies", "SI");
		}
		if ((((UnityEngine.PlayerPrefs.GetString("area") == "ALASKA") && (4 < UnityEngine.PlayerPrefs.GetInt("nivel"))) || (UnityEngine.PlayerPrefs.GetString("area") == "TERRANOVA")))
		{
			UnityEngine.PlayerPrefs.SetString("snakesNeedsLevels", "SI");
		}
		if ((39 < UnityEngine.PlayerPrefs.GetInt("trofeos")))
		{
			UnityEngine.PlayerPrefs.SetString("snakesTrophies", "SI");
		}
		if ((((UnityEngine.PlayerPrefs.GetString("area") == "ALASKA") && (0 < UnityEngine.PlayerPrefs.GetInt("nivel"))) || (UnityEngine.PlayerPrefs.GetString("area") == "TERRANOVA")))
		{
			UnityEngine.PlayerPrefs.SetString("africaNeedsLevels", "SI");
		}
		if ((49 < UnityEngine.PlayerPrefs.GetInt("trofeos")))
		{
			UnityEngine.PlayerPrefs.SetString("africaTrophies", "SI");
		}
		if ((((UnityEngine.PlayerPrefs.GetString("area") == "CANADA") && (0 < UnityEngine.PlayerPrefs.GetInt("nivel"))) || (UnityEngine.PlayerPrefs.GetString("area") == "ALASKA") || (UnityEngine.PlayerPrefs.GetString("area") == "TERRANOVA")))
		{
			UnityEngine.PlayerPrefs.SetString("jurasicNeedsLevels", "SI");
		}
		if ((14 < UnityEngine.PlayerPrefs.GetInt("trofeos")))
		{
			UnityEngine.PlayerPrefs.SetString("jurasicTrophies", "SI");
		}
	}
}
