/*
 * Runs the special missions menu. It toggles the debug canvas, reports the screen to analytics,
 * and returns to menu1 on the back key unless the static bloqueoSalida flag is set.
 */
using System.Collections;
using System;
using UnityEngine;



[System.Serializable]
public class menuEspecialesManager : MonoBehaviour
{
	[NonSerialized]
	public static bool bloqueoSalida = false;
	public GameObject canvasDebug;	
	
	public menuEspecialesManager()
	{
	}
	
	
	public virtual void Start()
	{
		if(GameObject.Find("modoDebug") != null) {
			Debug.Log("ESTAMOS EN  MODO DEBUG");
			canvasDebug.SetActive(true);
		}
		else {
			canvasDebug.SetActive(false);
		}
		
		analyticsManager.saveScreen("specialMisions_menu");
		
		bloqueoSalida = false;
	}
	
	
	public virtual void Update()
	{
		
		// CODE FOR KEYCODE BACK (botton back of android device), also back arrow on pc debug
		if(Input.GetKeyDown(KeyCode.Escape)) {
			// A set flag swallows one back press and is then cleared, so the next press leaves the
			// menu.
			if(bloqueoSalida) {
				bloqueoSalida = false;
			}
			else {
				volverMenu1();
			}
		}
	}
	
	public virtual void volverMenu1()
	{
		manejadorSonidosCamara.huboSwich = true;
		StartCoroutine(menu1());
	}
	
	public virtual IEnumerator menu1()
	{
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel("menu1");
	}
	
}
