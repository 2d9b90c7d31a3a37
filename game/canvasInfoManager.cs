/*
 * Copies saved player resources into HUD texts every frame and scales an energy bar from the
 * "energia" value. The buttons set a static flag on manejadorSonidosCamara, then hand share,
 * achievements, leaderboards or rating to BxAds. licencias, medallasT, energiaT and energiaBarra
 * are checked for null, so screens without them still work. money, diamonds, tropies and
 * levelJugador are not checked.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using BxLib.BxAds;

[Serializable]
public class canvasInfoManager : MonoBehaviour
{
	public Text money;

	public Text diamonds;

	public Text tropies;

	public Text levelJugador;

	public Text medallasT;

	public Text licencias;

	public Text energiaT;

	public GameObject energiaBarra;

	public string URLmarket;

	public string subj_OnShare;

	public string msj_OnShare;

	public float tamanoBarra;

	public virtual void Start()
	{
		if (licencias != null)
		{
			cantidadLicencias();
		}
		// First-time energy setup runs only on screens with energiaT assigned. The "primerEnergia"
		// flag makes the starting value of 10 a one-time write.
		if (energiaT == null)
		{
			return;
		}
		if (PlayerPrefs.GetInt("primerEnergia") != 0)
		{
			return;
		}
		PlayerPrefs.SetInt("primerEnergia", 1);
		PlayerPrefs.SetInt("energia", 10);
	}

	public virtual void Update()
	{
		money.text = PlayerPrefs.GetInt("dinero").ToString();
		diamonds.text = PlayerPrefs.GetInt("diamantes").ToString();
		tropies.text = PlayerPrefs.GetInt("trofeos").ToString();
		levelJugador.text = PlayerPrefs.GetString("nivelHunter");
		if (medallasT != null)
		{
			medallasT.text = PlayerPrefs.GetInt("medallas").ToString();
		}
		if (energiaT != null)
		{
			energiaT.text = PlayerPrefs.GetInt("energia").ToString();
		}
		if (energiaBarra == null)
		{
			return;
		}
		// Energy from 0 to 25 maps linearly to the bar's x scale: 10 gives 10 / 25 = 0.4. Values
		// below 0 give an empty bar and values above 25 a full one.
		if (PlayerPrefs.GetInt("energia") <= 25 && PlayerPrefs.GetInt("energia") >= 0)
		{
			tamanoBarra = PlayerPrefs.GetInt("energia") / 25f;
			energiaBarra.transform.localScale = new Vector2(tamanoBarra, 1f);
		}
		else if (PlayerPrefs.GetInt("energia") < 0)
		{
			energiaBarra.transform.localScale = new Vector2(0f, 1f);
		}
		else
		{
			energiaBarra.transform.localScale = new Vector2(1f, 1f);
		}
	}

	public virtual void buttonShare()
	{
		// Subject and message are looked up in the BxAds language table under these names,
		// replacing any value set in the Inspector.
		subj_OnShare = BxAds.GetInstance().GetLanguageValue("subj_OnShare");
		msj_OnShare = BxAds.GetInstance().GetLanguageValue("msj_OnShare");
		manejadorSonidosCamara.huboCargaArma = true;
		BxAds.GetInstance().Share(subj_OnShare, msj_OnShare);
	}

	public virtual void buttonAchievements()
	{
		manejadorSonidosCamara.huboCargaArma = true;
		BxAds.GetInstance().GPShowAchievements();
	}

	public virtual void buttonLeaderboards()
	{
		manejadorSonidosCamara.huboCargaArma = true;
		BxAds.GetInstance().GPGShowLeaderboards();
	}

	public virtual void buttonRate()
	{
		manejadorSonidosCamara.huboCargaArma = true;
		BxAds.GetInstance().Rate(URLmarket);
	}

	public virtual void cantidadLicencias()
	{
		// Counts the six license keys set to "SI", so the result ranges from 0 to 6. Start calls
		// this once, so a purchase made while the scene is open is not shown until it reloads.
		int num = 0;
		if (PlayerPrefs.GetString("basicLicence") == "SI")
		{
			num++;
		}
		if (PlayerPrefs.GetString("birdsLicence") == "SI")
		{
			num++;
		}
		if (PlayerPrefs.GetString("snakesLicence") == "SI")
		{
			num++;
		}
		if (PlayerPrefs.GetString("carnivoresLicence") == "SI")
		{
			num++;
		}
		if (PlayerPrefs.GetString("jurasicLicence") == "SI")
		{
			num++;
		}
		if (PlayerPrefs.GetString("africaLicence") == "SI")
		{
			num++;
		}
		licencias.text = num.ToString();
	}

	public virtual void irALicencias()
	{
		manejadorSonidosCamara.huboSwich = true;
		Application.LoadLevel("menuLicencias");
	}
}
