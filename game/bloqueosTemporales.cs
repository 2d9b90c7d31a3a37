/*
 * Gates an object behind a cooldown kept in PlayerPrefs. seteoProximoObjeto runs only when
 * "energia" is at least 1; it stores the next enable time, now plus cadaHoras (in minutes when
 * tiempoEnMinutos is set), under nombreDeObjeto + "ProxHabilitacion". Every frame Update calls
 * decidoSiHabilitado, which reads that time back, writes the remaining time to regresivaTiempo and
 * sets objetoHabilitado. Update then shows or hides the blocker and the countdown text to match.
 * borrarTiempos empties a fixed list of these keys, so those objects read as enabled again.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[Serializable]
public class bloqueosTemporales : MonoBehaviour
{
	[Header("===SETEO DE OBJETO TEMPORAL =====")]
	[Tooltip("cada cuanto tiempo quiero que se habilite (esta puesto en horas)")]
	public int cadaHoras;
	[Tooltip("para poder poner el tiempo en cantidad de minutos no en horas")]
	public bool tiempoEnMinutos;
	/// <summary>
	/// The name becomes the prefix of the stored keys, so two objects with the same name share a
	/// single cooldown.
	/// </summary>
	[Tooltip("nombre de ref para este objeto NO REPETIR NOMBRES CON OTROS OBJETOS (se usa para crear variables que tienen que ver con almacenar tiempos restantes PlayerPrefs=>NombreDeObjeto+seteado ynombreDeObjeto+tiempo")]
	public string nombreDeObjeto;
	public GameObject bloqueadorBotonCofre;
	public Text regresivaTiempo;
	public bool objetoHabilitado;
	public GameObject textoRegre;
	private int nivelAbsoluto;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		decidoSiHabilitado();
		if (objetoHabilitado)
		{
			bloqueadorBotonCofre.SetActive(false);
			textoRegre.SetActive(false);
			return;
		}
		bloqueadorBotonCofre.SetActive(true);
		textoRegre.SetActive(true);
	}

	public virtual void seteoProximoObjeto()
	{
		// With energia at 0 or below (0 − 1 = −1), nothing is stored. No energy is deducted in
		// this method.
		if (PlayerPrefs.GetInt("energia") - 1 <= -1)
		{
			return;
		}
		DateTime now = DateTime.Now;
		if (tiempoEnMinutos)
		{
			DateTime proximaHabilitacion = now.AddMinutes(cadaHoras);
			// Stored as an invariant-culture date string; decidoSiHabilitado parses it back with
			// Convert.ToDateTime under the same culture, whatever the device language.
			PlayerPrefs.SetString(nombreDeObjeto + "ProxHabilitacion", Convert.ToString(proximaHabilitacion, System.Globalization.CultureInfo.InvariantCulture));
		}
		else
		{
			DateTime proximaHabilitacion = now.AddHours(cadaHoras);
			PlayerPrefs.SetString(nombreDeObjeto + "ProxHabilitacion", Convert.ToString(proximaHabilitacion, System.Globalization.CultureInfo.InvariantCulture));
		}
		PlayerPrefs.SetString(nombreDeObjeto + "Seteado", "SI");
	}

	public virtual void decidoSiHabilitado()
	{
		// PlayerPrefs.GetString returns an empty string for a missing key, so an object that was
		// never set, or was cleared by borrarTiempos, counts as enabled.
		if (PlayerPrefs.GetString(nombreDeObjeto + "ProxHabilitacion") != string.Empty)
		{
			TimeSpan restante = Convert.ToDateTime(PlayerPrefs.GetString(nombreDeObjeto + "ProxHabilitacion"), System.Globalization.CultureInfo.InvariantCulture).Subtract(DateTime.Now);
			// Only the Hours, Minutes and Seconds fields are shown, without padding, so whole days
			// are left out: 1 h 5 min 3 s shows as "1:5:3".
			regresivaTiempo.text = restante.Hours.ToString() + ":" + restante.Minutes.ToString() + ":" + restante.Seconds.ToString();
			// Subtracting DateTime.Now from itself gives a span of about zero, so this tests
			// whether the remaining time is negative, that is, whether the stored time has passed.
			if (restante.CompareTo(DateTime.Now.Subtract(DateTime.Now)) < 0)
			{
				objetoHabilitado = true;
			}
			else
			{
				objetoHabilitado = false;
			}
		}
		else
		{
			objetoHabilitado = true;
		}
	}

	public virtual void borrarTiempos()
	{
		Debug.Log("borrando");
		// Only these six keys are cleared; objects with any other nombreDeObjeto keep their
		// cooldown.
		PlayerPrefs.SetString("plata1ProxHabilitacion", string.Empty);
		PlayerPrefs.SetString("plata2ProxHabilitacion", string.Empty);
		PlayerPrefs.SetString("plata3ProxHabilitacion", string.Empty);
		PlayerPrefs.SetString("plata4ProxHabilitacion", string.Empty);
		PlayerPrefs.SetString("plata5ProxHabilitacion", string.Empty);
		PlayerPrefs.SetString("plata33ProxHabilitacion", string.Empty);
	}
}
