/*
 * Keeps a store canvas alive across scenes and, each frame, picks which of its daily-gift,
 * purchase-confirmed and store panels to show from static flags and PlayerPrefs. Start picks the
 * gift amount and checks the last access date, and a due gift is shown three seconds later by a
 * coroutine. Other scripts open or close the store and its button through static flags that Update
 * consumes. A completed purchase is signalled through the se_concreto_compra preference, which is
 * reset after three seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class canvasSTORE : MonoBehaviour
{
	[NonSerialized]
	public static bool STOREhabilitado;
	public GameObject botonStore;
	public GameObject ContenedorSTORE;
	public GameObject contenedorRegalos;
	public GameObject Compra_Realizada;
	public GameObject panelSTORE;
	public GameObject panelVIDEOreward;
	public GameObject boton_NoAds;
	public GameObject boton_NoAds_Comprado;
	[NonSerialized]
	public static bool se_concreto_compra;
	public bool unaVez;
	public int dineroAregalar;
	public Text textoDineroRegalo;
	
	[NonSerialized]
	public static bool mostrarBoton;
	[NonSerialized]
	public static bool esconderBoton;
	[NonSerialized]
	public static bool pagar_recompensa_diaria;
	
	public virtual  void  Start ()
	{
		unaVez = true;
		STOREhabilitado = false;
		tiempoDedeUltIngreso();
		DontDestroyOnLoad(transform.gameObject);
		
		// The thresholds are checked in order and later ones overwrite earlier ones, so 3
		// collected gifts give 100, 10 give 250, 20 give 450 and 30 give 600.
		if (PlayerPrefs.GetInt("cantRegalosCobrados") <= 5)
			dineroAregalar = 100;
		
		if (PlayerPrefs.GetInt("cantRegalosCobrados") > 5)
			dineroAregalar = 250;
		
		if (PlayerPrefs.GetInt("cantRegalosCobrados") > 15)
			dineroAregalar = 450;
		
		if (PlayerPrefs.GetInt("cantRegalosCobrados") > 25)
			dineroAregalar = 600;
		textoDineroRegalo.text = dineroAregalar.ToString();
		
	}
	
	public virtual  void  Update ()
	{
		
		// unaVez stops the coroutine from restarting every frame while the preference is still
		// "SI"; se_realizo_Compra re-arms it after setting the preference to "NO".
		if (PlayerPrefs.GetString("se_concreto_compra") == "SI" && unaVez == true)
		{
			StartCoroutine(se_realizo_Compra());
			unaVez = false;
		}
		
		
		if (Input.GetKeyDown("escape"))
		{
			// Escaping a pending daily gift still pays it, but unlike cobrarRegalo it does not add
			// energy or count the gift in cantRegalosCobrados.
			if (pagar_recompensa_diaria == true)
			{
				manejadorSonidosCamara.compra = true;
				StartCoroutine(ocultarStore());
				PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") + dineroAregalar);
				pagar_recompensa_diaria = false;
			}
			StartCoroutine(ocultarStore());
		}
		
		
		// These are one-shot requests: each flag is cleared as soon as it is applied.
		if (mostrarBoton == true)
		{
			mostrarBoton = false;
			botonStore.SetActive(true);
		}
		if (esconderBoton == true)
		{
			esconderBoton = false;
			botonStore.SetActive(false);
		}
		
		if (STOREhabilitado == true)
		{
			// A pending gift takes priority over the purchase confirmation, which takes priority
			// over the normal store view.
			if (pagar_recompensa_diaria == true)
			{
				contenedorRegalos.SetActiveRecursively(true);
				ContenedorSTORE.SetActiveRecursively(false);
				Compra_Realizada.SetActiveRecursively(false);
			}
			else
				if (PlayerPrefs.GetString("se_concreto_compra") == "SI")
				{
					ContenedorSTORE.SetActiveRecursively(false);
					contenedorRegalos.SetActiveRecursively(false);
					Compra_Realizada.SetActiveRecursively(true);
				}
				else
				{
					ContenedorSTORE.SetActiveRecursively(true);
					contenedorRegalos.SetActiveRecursively(false);
					Compra_Realizada.SetActiveRecursively(false);
					if (PlayerPrefs.GetString("no_mas_ads") != "SI")
					{
						boton_NoAds.SetActiveRecursively(true);
						boton_NoAds_Comprado.SetActiveRecursively(false);
					}
					else
					{
						boton_NoAds.SetActiveRecursively(false);
						boton_NoAds_Comprado.SetActiveRecursively(true);
					}
				}
			
		}
		else
		{
			// All three containers are hidden again every frame while the store is closed.
			ContenedorSTORE.SetActiveRecursively(false);
			contenedorRegalos.SetActiveRecursively(false);
			Compra_Realizada.SetActiveRecursively(false);
		}
	}
	
	public virtual  void  esconderSTORE ()
	{
		STOREhabilitado = false;
	}
	
	public virtual  void  mostrarSTORE ()
	{
		STOREhabilitado = true;
	}
	
	public virtual  IEnumerator  ocultarStore ()
	{
		
		yield return new WaitForSeconds(0.2f);
		STOREhabilitado = false;
		// Clearing the gift flag keeps the gift panel from showing the next time the store opens.
		pagar_recompensa_diaria = false;
	}
	
	public virtual  void  cobrarRegalo ()
	{
		STOREhabilitado = false;
		pagar_recompensa_diaria = false;
		PlayerPrefs.SetInt("cantRegalosCobrados", PlayerPrefs.GetInt("cantRegalosCobrados") + 1);
		PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") + dineroAregalar);
		PlayerPrefs.SetInt("energia", PlayerPrefs.GetInt("energia") + 5);
		manejadorSonidosCamara.compra = true;
	}
	
	//Detecta si corresponde entregar un regalo cuando paso al menos 1 dia desde el ultimo acceso al juego
	public virtual  void  tiempoDedeUltIngreso ()
	{
		string sfechaguardada = null;
		System.DateTime datefechaguardada = new DateTime();
		System.DateTime datenow = new DateTime();
		
		if (PlayerPrefs.GetString("FechaUltimoAcceso") == string.Empty)
		{
			Debug.Log("BONUS DIARIO (CASO ESPECIAL PRIMERA VEZ QUE ABRE EL JUEGO)!!!");
			StartCoroutine(habilitoEntregaRegalo());
			// Storing the current time here means the check below sees a zero-day gap and does not
			// schedule a second gift on first launch.
			PlayerPrefs.SetString("FechaUltimoAcceso", System.Convert.ToString(System.DateTime.Now, System.Globalization.CultureInfo.InvariantCulture));
		}
		sfechaguardada = PlayerPrefs.GetString("FechaUltimoAcceso");
		// The date is saved and parsed as text in the invariant culture format.
		datefechaguardada = System.Convert.ToDateTime(sfechaguardada, System.Globalization.CultureInfo.InvariantCulture);
		datenow = System.DateTime.Now;
		Debug.Log("ultimo dia que ingreso: " + datefechaguardada);
		Debug.Log("hoy es dia: " + datenow);
		
		TimeSpan difDays = datenow.Subtract(datefechaguardada);
		Debug.Log("diferencia de tiempo en dias: " + difDays.Days);
		// Days counts whole 24-hour periods, so 23:00 one evening to 10:00 the next morning gives
		// 0 and no gift.
		if (difDays.Days >= 1)
		{
			Debug.Log("BONUS DIARIO!!!");
			StartCoroutine(habilitoEntregaRegalo());
			PlayerPrefs.SetString("FechaUltimoAcceso", System.Convert.ToString(System.DateTime.Now, System.Globalization.CultureInfo.InvariantCulture));
		}
		
	}
	
	public virtual  IEnumerator  habilitoEntregaRegalo ()
	{
		// The gift appears three seconds after Start, by setting the reward flag and opening the
		// store in gift mode.
		yield return new WaitForSeconds(3);
		manejadorSonidosCamara.ganoNivel = true;
		pagar_recompensa_diaria = true;
		STOREhabilitado = true;
		
		
	}
	
	public virtual  IEnumerator  se_realizo_Compra ()
	{
		manejadorSonidosCamara.compra = true;
		yield return new WaitForSeconds(3);
		STOREhabilitado = false;
		pagar_recompensa_diaria = false;
		PlayerPrefs.SetString("se_concreto_compra", "NO");
		unaVez = true;
		
	}
}
