/*
 * Plays sound effects in response to static flags that other scripts raise, so any script can
 * trigger a sound without a reference to this component. Each frame Update reads the fxSound
 * preference and, when effects are on, plays the clip for every raised flag and lowers it. Start
 * takes two clips from indestructible and applies the musica preference to this object's
 * AudioSource mute state.
 */
using System;
using UnityEngine;

/// <summary>
/// Clase manejadorSonidosCamara. 
/// </summary>
[System.Serializable]
public class manejadorSonidosCamara : MonoBehaviour {
	
	[NonSerialized]
	public static bool huboDisparo;
	[NonSerialized]
	public static bool huboCargaArma;
	[NonSerialized]
	public static bool ganoNivel;
	[NonSerialized]
	public static bool compra;
	[NonSerialized]
	public static bool huboEscape;
	[NonSerialized]
	public static bool bloqueado;
	[NonSerialized]
	public static bool huboExplosion;
	[NonSerialized]
	public static bool huboSwich;
	public AudioSource audio1;
	public AudioClip bloqueadoS;
	public AudioClip compraS;
	public AudioClip ganaNivS;
	public AudioClip swichCargar;
	public AudioClip disparo;
	public AudioClip escapando;
	public AudioClip explosion;
	public AudioClip swich;
	public bool sonidosHabilitados;
	[NonSerialized]
	public static bool huboPaso;
	[NonSerialized]
	public static bool huboSwichInfra;
	public AudioClip paso;
	[NonSerialized]
	public static bool huboHabilitacion;
	public AudioClip swichInfrarrojo;
	public AudioClip habilitacion;

	public virtual void Start()
	{
		// Replaces whatever clips were assigned in the Inspector for the infrared switch and step
		// sounds.
		swichInfrarrojo = indestructible.infrarrojoGlobal;
		paso = indestructible.pasoGlobal;
		// A musica value other than SI or NO leaves the mute state unchanged.
		if (PlayerPrefs.GetString("musica") == "SI")
			GetComponent<AudioSource>().mute = false;
		if (PlayerPrefs.GetString("musica") == "NO")
			GetComponent<AudioSource>().mute = true;
		if (PlayerPrefs.GetString("fxSound") == "SI")
			sonidosHabilitados = true;
	}

	public virtual void Update()
	{
		// Read every frame, so a preference change takes effect at once; any other value keeps the
		// previous setting.
		if (PlayerPrefs.GetString("fxSound") == "SI")
			sonidosHabilitados = true;
		if (PlayerPrefs.GetString("fxSound") == "NO")
			sonidosHabilitados = false;
		if (sonidosHabilitados)
		{
			if (huboHabilitacion)
			{
				huboHabilitacion = false;
				GetComponent<AudioSource>().PlayOneShot(habilitacion, 1);
			}
			if (huboSwichInfra)
			{
				huboSwichInfra = false;
				GetComponent<AudioSource>().PlayOneShot(swichInfrarrojo, 1);
			}
			if (huboSwich)
			{
				huboSwich = false;
				GetComponent<AudioSource>().PlayOneShot(swich, 0.5f);
			}
			if (huboPaso)
			{
				huboPaso = false;
				GetComponent<AudioSource>().PlayOneShot(paso, 1);
			}
			if (huboExplosion)
			{
				huboExplosion = false;
				GetComponent<AudioSource>().PlayOneShot(explosion, 1);
			}
			if (bloqueado)
			{
				bloqueado = false;
				GetComponent<AudioSource>().PlayOneShot(bloqueadoS, 1);
			}
			if (huboEscape)
			{
				huboEscape = false;
				// Escape replaces audio1's current clip and restarts it, unlike the one-shot
				// effects, which can overlap.
				audio1.clip = escapando;
				audio1.Play();
			}
			if (huboDisparo)
			{
				huboDisparo = false;
				GetComponent<AudioSource>().PlayOneShot(disparo, 1);
			}
			if (huboCargaArma)
			{
				huboCargaArma = false;
				GetComponent<AudioSource>().PlayOneShot(swichCargar, 0.5f);
			}
			if (ganoNivel)
			{
				ganoNivel = false;
				GetComponent<AudioSource>().PlayOneShot(ganaNivS, 1);
			}
			if (compra)
			{
				compra = false;
				GetComponent<AudioSource>().PlayOneShot(compraS, 1);
			}
		}
		// These seven flags are dropped even when effects are off, so those events are lost; the
		// habilitacion, infrared switch, switch and step flags stay raised and play once effects
		// are turned back on.
		huboDisparo = false;
		huboCargaArma = false;
		ganoNivel = false;
		compra = false;
		huboEscape = false;
		bloqueado = false;
		huboExplosion = false;
	}
}
