/*
 * At Start, hides the blocker when the saved "area" matches the area for soyAreaNum (1 CALIFORNIA,
 * 2 CANADA, 3 ALASKA, 4 TERRANOVA) and shows it otherwise. Only the current area unlocks, not
 * earlier ones. Any other soyAreaNum leaves the blocker as it is.
 */
using UnityEngine;
using System;

[Serializable]
public class botonAccesoNiveles : MonoBehaviour
{
	public int soyAreaNum;

	public GameObject bloquedaor;

	public virtual void Start()
	{
		if (soyAreaNum == 1)
		{
			if (PlayerPrefs.GetString("area") == "CALIFORNIA")
			{
				bloquedaor.SetActive(false);
			}
			else
			{
				bloquedaor.SetActive(true);
			}
		}
		if (soyAreaNum == 2)
		{
			if (PlayerPrefs.GetString("area") == "CANADA")
			{
				bloquedaor.SetActive(false);
			}
			else
			{
				bloquedaor.SetActive(true);
			}
		}
		if (soyAreaNum == 3)
		{
			if (PlayerPrefs.GetString("area") == "ALASKA")
			{
				bloquedaor.SetActive(false);
			}
			else
			{
				bloquedaor.SetActive(true);
			}
		}
		if (soyAreaNum == 4)
		{
			if (PlayerPrefs.GetString("area") == "TERRANOVA")
			{
				bloquedaor.SetActive(false);
			}
			else
			{
				bloquedaor.SetActive(true);
			}
		}
	}

	public virtual void Update()
	{
	}
}
