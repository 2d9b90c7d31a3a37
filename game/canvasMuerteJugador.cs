/*
 * Shows the attack and death panels when other code sets the static flags. Static fields outlive
 * scene loads, so Start clears both flags to stop a previous scene's values from showing the
 * panels at once.
 */
using UnityEngine;
using System;

[Serializable]
public class canvasMuerteJugador : MonoBehaviour
{
	public GameObject panelAtacando;
	public GameObject panelMuriendo;
	public static bool cartelAtacando;
	public static bool cartelMuriendo;
	public bool unicaVez;

	public virtual void Start()
	{
		cartelAtacando = false;
		cartelMuriendo = false;
	}

	public virtual void Update()
	{
		// unicaVez lets the attack panel and the huboEscape sound flag fire only once. The death
		// panel is set active on every frame while its flag is true.
		if (cartelAtacando && !unicaVez)
		{
			unicaVez = true;
			manejadorSonidosCamara.huboEscape = true;
			panelAtacando.SetActive(true);
		}
		if (cartelMuriendo)
		{
			panelMuriendo.SetActive(true);
		}
	}
}
