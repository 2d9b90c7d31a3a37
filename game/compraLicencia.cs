/*
 * Shop entry for one license. Every frame it can gate the entry by level and area, shows either
 * the buy button or a tick depending on whether idLicencia is "SI", and on Escape goes back to
 * "armeria". comproLicencia reads both prices from the on-screen texts and deducts money and
 * diamonds only when the player can pay both.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

[Serializable]
public class compraLicencia : MonoBehaviour
{
	public string idLicencia;

	public GameObject tilde;

	public GameObject bloqueador;

	public GameObject botonComprar;

	public Text costoTexto;

	public Text diamantesTexto;

	public bool conCondiciones;

	public int condicionNivel;

	public int condicionArea;

	private int area;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (conCondiciones)
		{
			if (PlayerPrefs.GetString("area") == "CALIFORNIA")
			{
				area = 1;
			}
			if (PlayerPrefs.GetString("area") == "CANADA")
			{
				area = 2;
			}
			if (PlayerPrefs.GetString("area") == "ALASKA")
			{
				area = 3;
			}
			if (PlayerPrefs.GetString("area") == "TERRANOVA")
			{
				area = 4;
			}
			// A string that matches no area leaves area as it was. Area 1 (CALIFORNIA) and the
			// unset 0 become 4, so in those cases any condicionArea up to 4 passes and only the
			// level is checked.
			if (area <= 1)
			{
				area = 4;
			}
			if (PlayerPrefs.GetInt("nivel") >= condicionNivel && area >= condicionArea)
			{
				bloqueador.SetActive(false);
			}
			else
			{
				bloqueador.SetActive(true);
			}
		}
		if (PlayerPrefs.GetString(idLicencia) != "SI")
		{
			botonComprar.SetActive(true);
			tilde.SetActive(false);
		}
		else
		{
			botonComprar.SetActive(false);
			tilde.SetActive(true);
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			volverA("armeria");
		}
	}

	public virtual void comproLicencia()
	{
		// Prices are parsed from the displayed texts; int.Parse throws if a text is not a whole
		// number. With a cost of 500 and 1, and a balance of 600 money and 0 diamonds, the
		// purchase fails and the blocked sound flag is set.
		if (PlayerPrefs.GetInt("dinero") >= int.Parse(costoTexto.text) && PlayerPrefs.GetInt("diamantes") >= int.Parse(diamantesTexto.text))
		{
			manejadorSonidosCamara.compra = true;
			PlayerPrefs.SetString(idLicencia, "SI");
			PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") - int.Parse(costoTexto.text));
			PlayerPrefs.SetInt("diamantes", PlayerPrefs.GetInt("diamantes") - int.Parse(diamantesTexto.text));
		}
		else
		{
			manejadorSonidosCamara.bloqueado = true;
		}
	}

	public virtual void volverA(string val)
	{
		manejadorSonidosCamara.huboSwich = true;
		StartCoroutine_Auto(irA(val));
	}

	public virtual IEnumerator irA(string value)
	{
		// The scene loads 0.3 s after the switch sound flag is set.
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel(value);
	}
}
