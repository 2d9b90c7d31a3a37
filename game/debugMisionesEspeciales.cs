/*
 * Writes, clears or reads any PlayerPrefs string key, taking the key and value from typed texts
 * and echoing them into nombre and valor. accesoMenu loads a scene by name.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[Serializable]
public class debugMisionesEspeciales : MonoBehaviour
{
	public Text nombreRecursoText;

	public Text valorRecursoText;

	public Text nombre;

	public Text valor;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void condicionSi()
	{
		nombre.text = nombreRecursoText.text;
		valor.text = valorRecursoText.text;
		PlayerPrefs.SetString(nombreRecursoText.text, valorRecursoText.text);
	}

	public virtual void resetear()
	{
		// Clearing writes an empty string instead of deleting the key. Code that checks for
		// string.Empty, such as bloqueosTemporales, treats this as unset.
		PlayerPrefs.SetString(nombreRecursoText.text, string.Empty);
	}

	public virtual void chequeoContenido()
	{
		nombre.text = nombreRecursoText.text;
		valor.text = PlayerPrefs.GetString(nombreRecursoText.text);
	}

	public virtual void accesoMenu(string valor)
	{
		Application.LoadLevel(valor);
	}
}
