using UnityEngine.UI;
using UnityEngine;
using System.Text;
using System.Security.Cryptography;
using BxLib.BxAds;
using UnityEngine.SceneManagement;

public class Manager_textos : MonoBehaviour {

	public string caca;


	public string textoInicialStart;
	[SerializeField]
	private Text textoInicial;
	private string textoRecuperado = string.Empty;


	public static bool actualizacion;

	public bool soyTextoParticular;

	public bool soyDineroJugador;
	public bool soyDiamantesJugador;
	public bool soyTrofeosJugador;
	public bool soyNivelSniper;

	public bool soyCapitulo;
	public int numeroCap;

                                          // Si le coloco el control del idioma me modifica a todos los textos
                                          //  en el idioma actual puesto x el cliente , en lugar de ir a mirar al JSON y cambiar.
	public bool textoSUMMARY;

	// Use this for initialization
	void Start () 
	{
		// Keep the untranslated text as the lookup key before the label is overwritten. Update
		// translates from this key again.
		textoInicialStart = textoInicial.text;

		// This flag only skips Start. Update still translates the label unless it is particular.
		if (textoSUMMARY) {

		} else {

			if (!soyTextoParticular) {
				if (!soyCapitulo) {

					textoInicial.text = BxAds.GetInstance ().GetLanguageValue (textoInicialStart);


				} else { // es del tipo Capitulo 1, Capitulo 2

					// The chapter number is appended only here. Update skips chapter labels, so
					// the suffix survives.
					textoInicial.text = BxAds.GetInstance ().GetLanguageValue (textoInicialStart) + numeroCap.ToString ();
				}

			} else {
				textoInicial.text = BxAds.GetInstance ().GetLanguageValue (textoInicialStart);

			}
		}
	}

	void Update () 
	{
		if (!soyTextoParticular) {


			if (!soyCapitulo) {

				textoInicial.text = BxAds.GetInstance ().GetLanguageValue (textoInicialStart);
				caca = textoInicial.text;


			}else { // es del tipo Capitulo 1, Capitulo 2 , ya se ejecuta en su momento antes !!!! 

			}

		} else {

			// A missing int key shows "0". If several flags are set, the last check wins.
			if (soyDineroJugador) {
				textoInicial.text = PlayerPrefs.GetInt ("dinero").ToString ();
			}
			if (soyDiamantesJugador) {
				textoInicial.text = PlayerPrefs.GetInt ("diamantes").ToString ();
			}
			if (soyTrofeosJugador) {
				textoInicial.text = PlayerPrefs.GetInt ("trofeos").ToString ();
			}
			if (soyNivelSniper) {
				textoInicial.text = PlayerPrefs.GetString ("nivelDeSniper");
			}

		}

	}


}
