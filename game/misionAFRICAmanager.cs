/*
 * Runs the Africa region map screen, with all its state kept in PlayerPrefs. Start counts a won
 * level once, and Update reads the level and calls decidoSiHabilitado every frame.
 * decidoSiHabilitado compares the expiry time stored under nombreRef + "ProxDesHabilitacion" with
 * the clock to choose between the ticket list and a countdown panel. seteoProximaDesHabilitacion
 * and bloquearMaoa write that time, and irNivel spends energy before loading a level through
 * volverA.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using BxLib.BxAds;
using UnityEngine.UI;

[System.Serializable]
public class misionAFRICAmanager : MonoBehaviour
{
	[Header("===SETEO DE OBJETO TEMPORAL =====")]
	public string nombreRef;

	[Header("===Variables internas =====")]
	public GameObject bloqueadorMAPA;

	public GameObject scrollPasajes;

	public GameObject panelEnAfrica;

	public Text regresiva;

	public GameObject regresivaObj;

	public Text textoCantDinero1;

	public Text textoCantDinero2;

	public Text textoCantDinero3;

	public Text textoCantDiamantes1;

	public Text textoCantDiamantes2;

	public Text textoCantDiamantes3;

	public Text textoNivel;

	public GameObject panelPasaAvion;

	public AudioClip avion;

	public GameObject canvasDebug;

	public virtual void Start()
	{
		// GameObject.Find only sees active objects, so an inactive modoDebug object leaves the
		// debug canvas hidden.
		if (UnityEngine.GameObject.Find("modoDebug"))
		{
			UnityEngine.Debug.Log("ESTAMOS EN  MODO DEBUG");
			this.canvasDebug.SetActive(true);
		}
		else
		{
			this.canvasDebug.SetActive(false);
		}
		analyticsManager.saveScreen("africa_menu");
		UnityEngine.PlayerPrefs.SetString("estoyEnNivel", "NO");
		if ((UnityEngine.PlayerPrefs.GetString("ganeNivelafricaLevel") != "SI"))
		{
			return;
		}
		// The win flag is cleared before the increment, so entering this scene again without a new
		// win leaves africaLevel unchanged.
		UnityEngine.PlayerPrefs.SetString("ganeNivelafricaLevel", "NO");
		UnityEngine.PlayerPrefs.SetInt("africaLevel", (UnityEngine.PlayerPrefs.GetInt("africaLevel") + 1));
	}

	public virtual void Update()
	{
		this.textoNivel.text = UnityEngine.PlayerPrefs.GetInt("africaLevel").ToString();
		this.decidoSiHabilitado();
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			this.irA("MENUespeciales");
		}
	}

	/// <summary>
	/// Case 0 sets _segundos, so its delay is added as minutes: 0 gives now + 1 minute, 1 gives 1
	/// hour, 2 gives 4 hours and 3 gives 24 hours. Prices are parsed from the matching labels, so
	/// non-numeric label text throws. Any other value leaves both prices at 0. Balances are only
	/// compared here; dinero and diamantes are not changed.
	/// </summary>
	public virtual void seteoProximaDesHabilitacion(int value)
	{
		int _tiempoHoras = default(int);
		int _monedas = default(int);
		int _diamantes = default(int);
		bool _segundos = default(bool);
		int num = value;
		switch (num)
		{
		case 0:
		{
			_segundos = true;
			_tiempoHoras = 1;
			_monedas = int.Parse(this.textoCantDinero1.text);
			_diamantes = int.Parse(this.textoCantDiamantes1.text);
			break;
		}
		case 1:
		{
			_tiempoHoras = 1;
			_monedas = int.Parse(this.textoCantDinero1.text);
			_diamantes = int.Parse(this.textoCantDiamantes1.text);
			break;
		}
		case 2:
		{
			_tiempoHoras = 4;
			_monedas = int.Parse(this.textoCantDinero2.text);
			_diamantes = int.Parse(this.textoCantDiamantes2.text);
			break;
		}
		case 3:
		{
			_tiempoHoras = 24;
			_monedas = int.Parse(this.textoCantDinero3.text);
			_diamantes = int.Parse(this.textoCantDiamantes3.text);
			break;
		}
		}
		if ((_monedas <= UnityEngine.PlayerPrefs.GetInt("dinero")))
		{
			if ((_diamantes <= UnityEngine.PlayerPrefs.GetInt("diamantes")))
			{
				System.DateTime _horaActual = System.DateTime.Now;
				if (!_segundos)
				{
					System.DateTime _horaSiguiente = _horaActual.AddHours(_tiempoHoras);
					// Convert.ToString writes the date in the current culture's format, and
					// decidoSiHabilitado reads it back with Convert.ToDateTime, so both sides
					// depend on the same culture.
					string _horaSiguienteGuardable = System.Convert.ToString(_horaSiguiente);
					UnityEngine.PlayerPrefs.SetString(this.nombreRef + "ProxDesHabilitacion", _horaSiguienteGuardable);
				}
				else
				{
					System.DateTime _horaSiguiente = _horaActual.AddMinutes(_tiempoHoras);
					string _horaSiguienteGuardable = System.Convert.ToString(_horaSiguiente);
					UnityEngine.PlayerPrefs.SetString(this.nombreRef + "ProxDesHabilitacion", _horaSiguienteGuardable);
				}
			}
		}
	}

	public virtual void decidoSiHabilitado()
	{
		System.DateTime _horaActual = System.DateTime.Now;
		// A missing key yields null, which Convert.ToDateTime turns into
		// DateTime.MinValue, so the region reads as locked.
		System.DateTime _horaGuardada = System.Convert.ToDateTime(UnityEngine.PlayerPrefs.GetString(this.nombreRef + "ProxDesHabilitacion", null));
		System.TimeSpan _diferencia = _horaGuardada.Subtract(_horaActual);
		if ((UnityEngine.PlayerPrefs.GetInt(this.nombreRef) == 1))
		{
			// A stored value of 1 under nombreRef forces a zero difference, which takes the
			// expired branch whatever time is saved.
			_diferencia = System.DateTime.Now.Subtract(System.DateTime.Now);
		}
		// Now.Subtract(Now) is zero or slightly negative, so this branch runs once the saved time
		// has been reached.
		if ((_diferencia <= System.DateTime.Now.Subtract(System.DateTime.Now)))
		{
			this.bloqueadorMAPA.SetActive(true);
			this.regresivaObj.SetActive(false);
			this.scrollPasajes.SetActive(true);
			this.panelEnAfrica.SetActive(false);
		}
		else
		{
			this.bloqueadorMAPA.SetActive(false);
			this.regresivaObj.SetActive(true);
			// The parts are shown without padding, so 1 h 5 min 3 s reads "1:5:3"; any whole days
			// in the span are dropped.
			this.regresiva.text = _diferencia.Hours.ToString() + ":" + _diferencia.Minutes.ToString() + ":" + _diferencia.Seconds.ToString();
			this.scrollPasajes.SetActive(false);
			this.panelEnAfrica.SetActive(true);
		}
	}

	public virtual void bloquearMaoa()
	{
		// Saving the current time makes the next decidoSiHabilitado call take the expired branch.
		UnityEngine.PlayerPrefs.SetString(this.nombreRef + "ProxDesHabilitacion", System.DateTime.Now.ToString());
	}

	public virtual void irA(System.String hacia)
	{
		// irA sets manejadorSonidosCamara.huboSwich before the delayed load; irNivel starts
		// volverA without setting it.
		manejadorSonidosCamara.huboSwich = true;
		this.StartCoroutine_Auto(this.volverA(hacia));
	}

	public virtual System.Collections.IEnumerator volverA(System.String hacia)
	{
		yield return new UnityEngine.WaitForSeconds(0.3f);
		UnityEngine.Application.LoadLevel(hacia);
	}

	public virtual void mostrarAvion()
	{
		this.StartCoroutine_Auto(this.animacionVuelo());
	}

	public virtual System.Collections.IEnumerator animacionVuelo()
	{
		if ((UnityEngine.PlayerPrefs.GetString("fxSound") == "SI"))
		{
			base.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.avion, 1f);
		}
		this.panelPasaAvion.SetActive(true);
		yield return new UnityEngine.WaitForSeconds(4.3f);
		this.panelPasaAvion.SetActive(false);
	}

	public virtual void irNivel()
	{
		// Entry is refused when energia is 0 or lower; otherwise one point is spent before
		// loading.
		if (((UnityEngine.PlayerPrefs.GetInt("energia") - 1) < 0))
		{
			energiaCanvas.noEnergia = true;
		}
		else
		{
			BxAds.GetInstance().EnterGame();
			BxAds.GetInstance().SetBannerPosition(0);
			if ((UnityEngine.PlayerPrefs.GetInt("africaLevel") == 0))
			{
				// A level of 0, which is also what a missing key reads as, becomes 1, so the first
				// load is NIVELAFRICA1; a stored 3 loads NIVELAFRICA3.
				UnityEngine.PlayerPrefs.SetInt("africaLevel", 1);
			}
			UnityEngine.PlayerPrefs.SetInt("energia", (UnityEngine.PlayerPrefs.GetInt("energia") - 1));
			energiaCanvas.animar = true;
			int _nivelActualDelMapa = default(int);
			_nivelActualDelMapa = UnityEngine.PlayerPrefs.GetInt("africaLevel");
			this.StartCoroutine_Auto(this.volverA("NIVELAFRICA" + _nivelActualDelMapa.ToString()));
		}
	}
}
