/*
 * Every frame, unlocks the button and shows its glow while the counter stored under nombreNiveles
 * lies between nivelInferior and nivelSuperior. subirNivel adds one to that counter. volverAcero
 * sets it and four "africaM" keys to zero.
 */
using UnityEngine;
using System;

[Serializable]
public class botonAfricaManager : MonoBehaviour
{
	[Header("=SETEO==")]
	public string nombreNiveles;
	public int nivelSuperior;
	public int nivelInferior;

	public GameObject bloqueador;
	public GameObject brillo;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Both bounds are inclusive: with bounds 2 and 4, the values 2, 3 and 4 unlock the button.
		if (PlayerPrefs.GetInt(nombreNiveles) <= nivelSuperior && PlayerPrefs.GetInt(nombreNiveles) >= nivelInferior)
		{
			bloqueador.SetActive(false);
			brillo.SetActive(true);
			return;
		}
		bloqueador.SetActive(true);
		brillo.SetActive(false);
	}

	public virtual void subirNivel()
	{
		PlayerPrefs.SetInt(nombreNiveles, PlayerPrefs.GetInt(nombreNiveles) + 1);
	}

	public virtual void volverAcero()
	{
		PlayerPrefs.SetInt(nombreNiveles, 0);
		PlayerPrefs.SetInt("africaM1", 0);
		PlayerPrefs.SetInt("africaM2", 0);
		PlayerPrefs.SetInt("africaM3", 0);
		PlayerPrefs.SetInt("africaM4", 0);
	}
}
