/*
 * At Start, compares the saved "nivelFantasy" with level − 1. Greater marks this level done (tick
 * shown, still blocked), smaller marks it locked (padlock), and equal only removes the blocker.
 * For example, nivelFantasy 3 makes level 4 the playable one.
 */
using UnityEngine;
using System;

[Serializable]
public class botonesFantasyCanvas : MonoBehaviour
{
	public GameObject bloqueador;
	public GameObject tilde;
	public GameObject candado;

	public int level;

	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("nivelFantasy") > level - 1)
		{
			bloqueador.SetActive(true);
			tilde.SetActive(true);
			candado.SetActive(false);
		}
		if (PlayerPrefs.GetInt("nivelFantasy") < level - 1)
		{
			bloqueador.SetActive(true);
			tilde.SetActive(false);
			candado.SetActive(true);
		}
		if (PlayerPrefs.GetInt("nivelFantasy") == level - 1)
		{
			bloqueador.SetActive(false);
		}
	}

	public virtual void Update()
	{
	}
}
