/*
 * Shows a one-time medal reward for a special menu once all its levels are beaten. Progress is
 * tracked in PlayerPrefs: a counter keyed by nombreNiveles records how far the player got, and a
 * flag keyed by idPremio records whether the reward was claimed.
 */
using System;
using UnityEngine;



[System.Serializable]
public class menuEspecialWin : MonoBehaviour
{
	[TooltipAttribute("la cantidad de medallas que voy a entregar si el jugador termino todo el menu"), HeaderAttribute("===> SETEO DEL OBJETO")]
	public int medallasApagar;
	
	[TooltipAttribute("no tiene que repetirse en el juego (porque es un prefab)")]
	public string idPremio;
	
	public GameObject cartelRecompensa;
	
	public GameObject avisoMenuGanado;
	
	[TooltipAttribute("numero maximo de niveles que tiene este menu para saber cuadno entregar premio")]
	public int numMaxNiveles;
	
	[TooltipAttribute("esto nombre tiene que coincidir con el id de niveles que maneja el sistema de tiempos (script de arriba) porque basicamente lee en que nivel alcanzado y se fija que ya hay superado todos")]
	public string nombreNiveles;
	
	
	public menuEspecialWin()
	{
	}
	
	
	public virtual void Start()
	{
		avisoMenuGanado.SetActive(false);
		cartelRecompensa.SetActive(false);
	}
	
	
	public virtual void Update()
	{
		// Completion means the reached level is past the last one; with numMaxNiveles at 10, that
		// is a stored value of 11 or more. A flag of 0 shows the reward popup, and 1 shows the
		// already-won notice.
		if(PlayerPrefs.GetInt(nombreNiveles) >= numMaxNiveles+1) {
			if(PlayerPrefs.GetInt(idPremio) == 0) {
				avisoMenuGanado.SetActive(false);
				cartelRecompensa.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt(idPremio) == 1) {
				avisoMenuGanado.SetActive(true);
				cartelRecompensa.SetActive(false);
			}
		}
	}
	
	
	/// <summary>
	/// Adds medallasApagar to the medal total and sets the flag to 1, so the next Update swaps the
	/// popup for the notice.
	/// </summary>
	public virtual void cobrarRecompensa()
	{
		manejadorSonidosCamara.compra = true;
		PlayerPrefs.SetInt("medallas",PlayerPrefs.GetInt("medallas")+ medallasApagar);
		PlayerPrefs.SetInt(idPremio,1);
	}
	
	public virtual void resetear()
	{
		PlayerPrefs.SetInt(idPremio,0);
	}
	
}
