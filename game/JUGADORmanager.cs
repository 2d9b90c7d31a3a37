/*
 * Manages the player's weapon and aiming. Start reads the selected weapon and the infrared time
 * from PlayerPrefs, activates the matching weapon object and sets the shot cooldown. The button
 * handlers move the static estado between "normal" and "apuntando" and swap the UI panels. Update
 * copies estado into estoyApuntando, sets the camera field of view and drains the infrared bar. It
 * also signals other components through their static flags for sounds, the kick and infrared
 * effects. A shot needs aiming and an enabled trigger, and it starts a cooldown coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class JUGADORmanager : MonoBehaviour {

public GUISkin menuSkin;
 
public float areaWidth;
public float areaHeight;

	public bool mostrarInfrarrojo;
	public GUISkin menuLetraChica;

	/// <summary>
	/// Static and shared; each shot takes 10 from it.
	/// </summary>
	public static int ruidoHastaEscapar;

	/// <summary>
	/// A static copy of whether estado is "apuntando", refreshed each Update so other components
	/// can read it.
	/// </summary>
	public static bool estoyApuntando;

	public bool mostrarDistanciaPresa;

	public static bool infrarrojoPuesto;

	public int tiempoQpierdeJugadorDisparo;

	[Header("VALORES MISION ESPECIAL")]
	public bool usoArmasArmeria;
	public GameObject armaParaEsteNivel;

	public GameObject panelApuntando;
	public GameObject panelNormal;

	
	[Header("NIVELES COMUNES")]
	public Texture botonDerecho;
	public Texture marcoBlanco;
	public Texture botonIzqierdo;
	public Texture botonMira;
	public Texture botonDisparo;
	public Texture botDeshab;
	public Texture barraDeCarga;
	public Texture miraLejos;
	public Texture binocularText;
	public Texture botBinoculares;
	
	/// <summary>
	/// Static, so every instance shares one aiming state, "normal" or "apuntando".
	/// </summary>
	public static string estado;
	
	//boton que me muestra la mira o el disparador cuando apunto

	public Texture mira;
	public Texture mira2;
	public Texture mira3;
	public Texture mira4;
	public Texture mira5;
	
	public float scrollZoom;
	public int armaNumero;
	
	public GameObject camara;
	public float distancia;
	
	public float pape;
	


	//boton desactivado

	public bool botonDispHabilitado = false;
	/// <summary>
	/// Rises by elapsed seconds while firing is disabled and wraps to 0 once it passes
	/// tiempoEntreDisparos.
	/// </summary>
	public float barraFloat = 0.0f;
	
	public float tiempoEntreDisparos;
	
	// Armas


	public GameObject destelladorParaMiras;

	public GameObject arma;

	public GameObject sniper;
	public GameObject carabina;
	public GameObject ametralladoraM16;
	public GameObject carabinaApuntando;
	public GameObject ametralladraApuntando;
	public GameObject ametralladoraConMira;
	public GameObject rifleClasicoApuntando;
	public GameObject sniper2;
	public GameObject sniper3;
	public GameObject sniper4;
	public GameObject sniper5;
	public GameObject sniper6;
	public GameObject rifleClasico;
	public GameObject rifleModerno1;
	public GameObject rifleModerno1Apuntando;

	public GameObject rifle;

	public bool deformar;
	public float deformaMira;

	private Rect rectBotonDerech;
	public bool presaDetectada;
	private Vector2 mouse;

	public GameObject rifleApuntando;

	public float distanciaPresa;

	public bool carabinaEstaApuntando;
	public bool rifleEstaApuntando;
	public bool binocularesComprados;
	public bool patear;


	public float tiempoHastRuidoPaso;

	//posicionclick
	
	public float comienzoZonaBotonX;
	public float comienzoZonaBotonY;

	public bool infrarrojoActivado;

	public float anchoPantalla;
	

	public Texture botonInfrarrojo;
	
	public float barraInfrarrojo;
	
	public bool achicarBarraInfra;
	
	public float tiempoInfrarrojoPermi;
	public string infrared;

	public static bool ocultarBotonera;
	
	void OnGUI(){
	
		// The GUI is laid out for an 1279×800 reference size. A 2558×1600 screen gives a scale of
		// 2 on both axes, so all GUI coordinates double.
		float ScaleX = Screen.width/1279.0f;
		float ScaleY = Screen.height/800.0f;

		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(ScaleX, ScaleY, 1f));
		GUI.skin = menuSkin;
		// Screen.width * 0 is zero, so left is -0.5 * ScaleX, which is -1 at a scale of 2. top
		// works the same way with 0.05.
		float left = (Screen.width * 0f) - (ScaleX  * 0.5f);
		float top = (Screen.height * 0f) - (ScaleY * 0.05f);
		GUILayout.BeginArea(new Rect(left, top, areaWidth, areaHeight));


		GUILayout.EndArea();
	}
	void Start () {
		 ocultarBotonera = false;

		menuLetraChica = indestructible.guiSkinLetChica;
		marcoBlanco = indestructible.marcoBlancoG;

		infrared = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("infrared");
		
		// GetInt returns 0 for a missing key, so a first run stores 5 seconds of infrared. A
		// stored 0 is also replaced.
		if(PlayerPrefs.GetInt("tiempoDeInfrarrojo") == 0) {
			PlayerPrefs.SetInt("tiempoDeInfrarrojo", 5);
		}
			
		tiempoInfrarrojoPermi = PlayerPrefs.GetInt("tiempoDeInfrarrojo");
		
		// The infrared bar starts full, measured in seconds, and Update drains it.
		barraInfrarrojo = tiempoInfrarrojoPermi;
		


		tiempoHastRuidoPaso = 0.4f;
		// estado normal
		
		estado = "normal";
		
		anchoPantalla = Screen.width;

		comienzoZonaBotonX = 2300;
		comienzoZonaBotonY = 400;
		
		botonInfrarrojo = indestructible.botonInfrarrojo;
		
		//mejoras armas comprads

		if (usoArmasArmeria) {
			// With usoArmasArmeria, the weapon comes from the armory choice saved as
			// "armaSeleccionada". Each known name gives an armaNumero, a weapon object and a
			// cooldown in seconds; for example, "ametralladoraConMira" gives 5, with 0.5 s between
			// shots. A name that matches none of these leaves arma as set in the Inspector.
			if (PlayerPrefs.GetString("binocularComprado") == "SI") {
				binocularesComprados = true;
			}
			

			if (PlayerPrefs.GetString("armaSeleccionada") == "sniper") {
				armaNumero = 1;
				arma = sniper;
				tiempoEntreDisparos = 2.0f;
			}
			
			if (PlayerPrefs.GetString("armaSeleccionada") == "carabina") {
				armaNumero = 2;
				arma = carabina;
				tiempoEntreDisparos = 2.0f;
			}
			
			if (PlayerPrefs.GetString("armaSeleccionada") == "rifle") {
				armaNumero = 3;
				arma = rifle;
				tiempoEntreDisparos = 2.0f;
			}
			
			if (PlayerPrefs.GetString("armaSeleccionada") == "sniper4") {
				armaNumero = 4;
				arma = ametralladoraM16;
				tiempoEntreDisparos = 1.0f;
			}

			if (PlayerPrefs.GetString("armaSeleccionada") == "ametralladoraConMira") {
				armaNumero = 5;
				arma = ametralladoraConMira;
				tiempoEntreDisparos = 0.5f;
			}

			if (PlayerPrefs.GetString("armaSeleccionada") == "sniper2") {
				armaNumero = 6;
				arma = sniper2;
				tiempoEntreDisparos = 1.0f;
			}

			if (PlayerPrefs.GetString("armaSeleccionada") == "sniper3") {
				armaNumero = 7;
				arma = sniper3;
				tiempoEntreDisparos = 1.0f;
			}

			if (PlayerPrefs.GetString("armaSeleccionada") == "sniper5") {
				armaNumero = 8;
				arma = sniper5;
				tiempoEntreDisparos = 1.5f;
			}

			if (PlayerPrefs.GetString("armaSeleccionada") == "sniper6") {
				armaNumero = 9;
				arma = sniper6;
				tiempoEntreDisparos = 0.5f;
			}

			if (PlayerPrefs.GetString("armaSeleccionada") == "rifleCalsico1") {
				armaNumero = 10;
				arma = rifleClasico;
				tiempoEntreDisparos = 2.0f;
			}

			if (PlayerPrefs.GetString("armaSeleccionada") == "rifleModerno1") {
				armaNumero = 11;
				arma = rifleModerno1;
				tiempoEntreDisparos = 1.0f;
			}

		} else {

			// Otherwise the level's fixed weapon is used, and tiempoEntreDisparos keeps its
			// Inspector value.
			arma = armaParaEsteNivel;


		}

		// Shows the chosen weapon's whole hierarchy and hides destelladorParaMiras.
		arma.SetActiveRecursively(true);

		destelladorParaMiras.SetActiveRecursively(false);

		
		// The field of view applied while aiming, compared with 60 in the normal view.
		scrollZoom = 40;
		
		estado = "normal";
		
		botonDispHabilitado = true;
	}
	
	void Awake () {
	
	}
	// Update is called once per frame
	void Update () {

		if (estado == "normal") {
			estoyApuntando = false;
		}

		if (estado == "apuntando") {
			estoyApuntando = true;
		}

		


		// While achicarBarraInfra is set, the bar loses elapsed seconds; once it falls below 0,
		// infrared is switched off. The bar is refilled only in Start, so later activations use
		// what is left.
		if (achicarBarraInfra == true) {
			if (barraInfrarrojo >= 0) {
				barraInfrarrojo -= Time.deltaTime;
			} else {
				desactivarInfrarrojo ();
				achicarBarraInfra = false;
			}
		}


		if (tiempoHastRuidoPaso >= 0.5f) {
			tiempoHastRuidoPaso = 0.0f;
			manejadorSonidosCamara.huboPaso = true;

		}

		// efectoDisparoPatea sets patear 0.1 s after a shot. It is consumed here once and sets the
		// static kick force to 5.
		if(patear == true) {
			patear = false;
			aPatea.fuerzaPatada = 5;
		}
		if(estado == "normal")
		camara.GetComponent<Camera>().fieldOfView = 60;
		if(estado == "apuntando")
		camara.GetComponent<Camera>().fieldOfView = scrollZoom;

		// barraFloat cycles only while the trigger is disabled, that is, between a shot and
		// habilitoDisparo.
		if (botonDispHabilitado == false) {
			barraFloat += 1 * Time.deltaTime;
			if (barraFloat > tiempoEntreDisparos) barraFloat = 0;
		}
	
	}
	



	/// <summary>
	/// Enables the trigger again after the cooldown; for example, 2 s for the sniper.
	/// </summary>
	public IEnumerator habilitoDisparo() {
			yield return new WaitForSeconds(tiempoEntreDisparos);
			
			botonDispHabilitado = true;
	}
	


	/// <summary>
	/// After 0.1 s it hides the weapon model for the sniper variants and ametralladoraConMira, then
	/// enters aiming. Other weapons stay visible.
	/// </summary>
	public IEnumerator cambioAmira() {
	
		yield return new WaitForSeconds(0.1f);
		if (PlayerPrefs.GetString("armaSeleccionada") == "sniper") {
			arma.SetActiveRecursively(false);
		}
		
		if (PlayerPrefs.GetString("armaSeleccionada") == "ametralladoraConMira") {
			arma.SetActiveRecursively(false);
		}
		
		
		if (PlayerPrefs.GetString("armaSeleccionada") == "sniper2") {
			arma.SetActiveRecursively(false);
			
		}

		
		if (PlayerPrefs.GetString("armaSeleccionada") == "sniper3") {
			arma.SetActiveRecursively(false);
		}

		if (PlayerPrefs.GetString("armaSeleccionada") == "sniper4") {
			arma.SetActiveRecursively(false);
		}

		if (PlayerPrefs.GetString("armaSeleccionada") == "sniper5") {
			arma.SetActiveRecursively(false);
		}

		if (PlayerPrefs.GetString("armaSeleccionada") == "sniper6") {
			arma.SetActiveRecursively(false);
		}




		estado = "apuntando";
		
	}

	/// <summary>
	/// These four coroutines set or clear the aiming flags for the rifle and carabine after 0.3 s.
	/// </summary>
	public IEnumerator activarRifleApuntando() {
		yield return new WaitForSeconds(0.3f);
		rifleEstaApuntando = true;
	}
	
	public IEnumerator desactivarRifleApuntando() {
		yield return new WaitForSeconds(0.3f);
		rifleEstaApuntando = false;
	}
	
	public IEnumerator activarCarabinaApuntando() {
		yield return new WaitForSeconds(0.3f);
		carabinaEstaApuntando = true;
	}
	
	public IEnumerator desactivarCarabinaApuntando() {
		yield return new WaitForSeconds(0.3f);
		carabinaEstaApuntando = false;
	}

	public IEnumerator efectoDisparoPatea() {
		yield return new WaitForSeconds(0.1f);
		patear = true;
	}



	
	/// <summary>
	/// Starts the bar drain and raises the static flags read by the camera sound, the X-ray texture
	/// and the infrared light.
	/// </summary>
	public void activarInfrarrojo() {

		achicarBarraInfra = true;
		manejadorSonidosCamara.huboSwichInfra = true;
		efectoRayosXTextura.hacerTransparente = true;
		manejadorLuzInfrarrojo.activar = true;
	}
	
	public void desactivarInfrarrojo() {

		achicarBarraInfra = false;
		// The switch sound is requested only if infrarrojoActivado is true.
		if (infrarrojoActivado == true) 		manejadorSonidosCamara.huboSwichInfra = true;
		efectoRayosXTextura.hacerComun = true;
		manejadorLuzInfrarrojo.desactivar = true;
	}

	//CLICK EVENTS
	
	// Apuntar o unapuntar
	
	public void botonApuntar () {
		// Requests the weapon-load sound, swaps the panels and enters aiming directly.
		manejadorSonidosCamara.huboCargaArma = true;
	
		panelNormal.SetActive(false);
		panelApuntando.SetActive(true);
		estado = "apuntando";
			
	}
	
	/// <summary>
	/// Returns to the normal view. It turns on the general camera, and clears infrarrojoActivado
	/// before switching infrared off, so no switch sound plays. It then requests a fade and swaps
	/// the panels back.
	/// </summary>
	public void botonVolverNormal () {


		estado = "apuntando";
		manejadorCamaraConTouch.prenderCamaraGeneral = true;

		infrarrojoActivado = false;
		desactivarInfrarrojo ();

		vidasYpuntos.hacerFadeInFadeOut = true;
		estado = "normal";



		manejadorSonidosCamara.huboCargaArma = true;

		panelNormal.SetActive(true);
		panelApuntando.SetActive(false);
	}
	
	public void botonDisparar () {

		// Firing only works while aiming.
		if (estado == "apuntando") {

			// A shot costs tiempoQpierdeJugadorDisparo seconds off the shared time limit and 10
			// off ruidoHastaEscapar; the next shot waits tiempoEntreDisparos (habilitoDisparo).
			if (botonDispHabilitado == true) {
				botonDispHabilitado = false;
				StartCoroutine(habilitoDisparo());
				StartCoroutine( efectoDisparoPatea() );
				// Sets the static flags for the flash and the shot. Once tiempoHastaPerder reaches
				// 0, InfernalDogManager instances with atacarAlTerminarTiempo attack.
				destellador.destellar = true;
				disparadorJugador.dispararSniper = true;
				vidasYpuntos.tiempoHastaPerder -= tiempoQpierdeJugadorDisparo;
				ruidoHastaEscapar -= 10;
				manejadorSonidosCamara.huboDisparo = true;
			}
		}
	}
	


	

}
