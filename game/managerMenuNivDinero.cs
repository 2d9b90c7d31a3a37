/*
 * Runs the money-level menu. On start it sets the debug canvas, banner position, in-level flag and
 * level lock overlays from the stored area. Each frame it shows stored money, counts down the
 * reward timer and handles purchases or Escape. Entering a level spends one energy point and
 * stores that level's nivelDine before loading its scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class managerMenuNivDinero : MonoBehaviour
{
	public float tiempoCartelRecompensa;
	
	public string estado;
	public Text textoDinero;
	public GameObject bloqueadorLvl2;
	public GameObject bloqueadorLvl3;
	public GameObject bloqueadorLvl5;
	
	public GameObject canvasDebug;
	
	public managerMenuNivDinero()
	{
		estado = "SALIENDO";
	}

	void Start()
	{
	    if(GameObject.Find("modoDebug") != null)
	    {
	       Debug.Log("ESTAMOS EN  MODO DEBUG");
	       canvasDebug.SetActive(true);
	    }
        else
        {
           canvasDebug.SetActive(false);
        }
        
		BxLib.BxAds.BxAds.GetInstance().SetBannerPosition(1);
		analyticsManager.saveScreen("menu_money");
		
		
		PlayerPrefs.SetString("estoyEnNivel","NO");
		
		// Areas that match none of these three checks leave the overlays as they are; CANADA opens
		// level 2 only, ALASKA levels 2 and 3, and TERRANOVA levels 2, 3 and 5.
		if(PlayerPrefs.GetString("area") == "CANADA")
		{
			bloqueadorLvl2.SetActive(false);
			bloqueadorLvl3.SetActive(true);
			bloqueadorLvl5.SetActive(true);
		}
		
		if(PlayerPrefs.GetString("area") == "ALASKA")
		{
			bloqueadorLvl2.SetActive(false);
			bloqueadorLvl3.SetActive(false);
			bloqueadorLvl5.SetActive(true);
		}
		
		if(PlayerPrefs.GetString("area") == "TERRANOVA")
		{
			bloqueadorLvl2.SetActive(false);
			bloqueadorLvl3.SetActive(false);
			bloqueadorLvl5.SetActive(false);
		}
	}
	
	void Update()
	{
		textoDinero.text = PlayerPrefs.GetInt("dinero").ToString();
		
		
		// Counts down until it first drops below zero, then holds there; a purchase resets it to 1
		// second.
		if(tiempoCartelRecompensa >= 0)
		tiempoCartelRecompensa -=Time.deltaTime;
		
		//*****   si me hace shopping de oro y se fija que me envie un bonus
		if(pritezoAdListener.pagoPlata)
		{
			manejadorSonidosCamara.compra = true;
			tiempoCartelRecompensa = 1;
			// Clearing the static flag after handling it makes each purchase fire the sound and
			// timer once.
			pritezoAdListener.pagoPlata = false;
		}
		
		// Escape is ignored while the store is open.
		if(canvasSTORE.STOREhabilitado == false)
		{
		
		
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				manejadorSonidosCamara.huboCargaArma = true;
				estado = "SALIENDO";
			    botonBack();
			}
		}
		

	}
	
	public void botonBack()
	{
		StartCoroutine(salirHaciaMenu1());
	}
	
	 public virtual IEnumerator salirHaciaMenu1()
	    {
	    	manejadorSonidosCamara.huboCargaArma = true;
	    	yield return new WaitForSeconds(0.4f);
	        Application.LoadLevel("MENUespeciales");
	    }
	
	public void salirHaciaNivelPlata(int opcion)  
	{
		// Entry needs at least one energy point; with zero, no scene loads and the no-energy and
		// locked flags are raised instead.
		if(PlayerPrefs.GetInt("energia")  - 1 >= 0)
		{
			BxLib.BxAds.BxAds.GetInstance().EnterGame();
				Debug.Log("mande banner para arriba y entergame() estoy entrando a nivel linea390 menuNivelesArmaOngui");
				BxLib.BxAds.BxAds.GetInstance().SetBannerPosition(0);
		    
		    PlayerPrefs.SetInt("energia",PlayerPrefs.GetInt("energia") - 1);
			energiaCanvas.animar = true;
			// An option outside 1 to 5 still spends energy and moves the banner but loads no
			// scene; options 4 and 5 both store nivelDine 500.
			if(opcion == 1)
			{
				PlayerPrefs.SetInt("nivelDine",50);
				Application.LoadLevel("NIVELPLATA1");
			}
			if(opcion == 2)
			{
				PlayerPrefs.SetInt("nivelDine",150);
				Application.LoadLevel("NIVELPLATA2");
			}
			if(opcion == 3)
			{
				PlayerPrefs.SetInt("nivelDine",300);
				Application.LoadLevel("NIVELPLATA3");
			}
			if(opcion == 4)
			{
				PlayerPrefs.SetInt("nivelDine",500);
				Application.LoadLevel("NIVELPLATA4");
			}
			if(opcion == 5)
			{
				PlayerPrefs.SetInt("nivelDine",500);
				Application.LoadLevel("NIVELPLATA5");
			}
		}
		else
		{
			energiaCanvas.noEnergia = true;
			manejadorSonidosCamara.bloqueado = true;
		}
		
	}
	
	public void mostrarRewardedVideo()
    {
		Debug.Log("toque VIDEO X DINERO BxAds.GetInstance().ShowRewardedAd() (linea1085 menuArmeria) ");
		PlayerPrefs.SetInt("tipoDeReward",1);
		BxLib.BxAds.BxAds.GetInstance().ShowRewardedAd();
		
    }

}
