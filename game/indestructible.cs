using UnityEngine;

[System.Serializable]
public class indestructible : MonoBehaviour
{
	
	public AudioClip paso1;//audiopaso que estara en el inspector del indestructible
	public static AudioClip pasoGlobal; //cualquier otro script lo puede ver (la disponibilidad en el inspector esta aca)
	
	public AudioClip infrarrojo;
	public static AudioClip infrarrojoGlobal;
	
	public static Texture botonInfrarrojo;
	
	public static GUISkin guiSkinLetChica;
	
	
	
	public GameObject balaSLOWMOTIONrapiLej;
	public GameObject balaSLOWMOTIONrapi;
	public GameObject balaSLOWMOTION;
	
	public GUISkin guiSkinLetraChic;
	
	public Texture botonInfra;
	
	public static string bonusSiDisparoAl;
	
	public static Texture estrella;
	public Texture estrella1 ;
	
	public Texture marcoBlanco;
	public static Texture marcoBlancoG;
	
	/// <summary>
	/// Static copies let other scripts, such as disparadorJugador, reach these assets without a
	/// reference to this object.
	/// </summary>
	public static GameObject balaSLOWMO;
	public static GameObject balaSLOWMOrapida;
	public static GameObject balaSLOWMOrapidaLejos;
	
	
	// Use this for initialization
	public virtual void  Start (){
		

		
		balaSLOWMOrapidaLejos=balaSLOWMOTIONrapiLej;
		estrella=estrella1;
		
		pasoGlobal=paso1;
		
		infrarrojoGlobal=infrarrojo;
		
		// Keeps this object and its music across scene loads.
		DontDestroyOnLoad(transform.gameObject);// Hace que no se destruya cuando cambie de escena
		
		botonInfrarrojo=botonInfra;
		
		guiSkinLetChica = guiSkinLetraChic;
		
		marcoBlancoG=marcoBlanco;
		
		balaSLOWMO=balaSLOWMOTION;
		
		balaSLOWMOrapida=balaSLOWMOTIONrapi;
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
		// Music is always muted inside a level; outside, only exact "SI" or "NO" changes it, any
		// other value leaves mute as it was.
		if(PlayerPrefs.GetString ("estoyEnNivel")!="SI")
		{
			if (PlayerPrefs.GetString("musica")=="SI") GetComponent<AudioSource>().mute=false;
			if (PlayerPrefs.GetString("musica")=="NO") GetComponent<AudioSource>().mute=true;
		}
		else
		{
			GetComponent<AudioSource>().mute=true;
		}
		
		
	}
	
	
	public virtual void OnApplicationPause (bool pausado)
	{


		// On resume the application language is read and set back.
		if(pausado==false)
		{
			print("NO ESTA PAUSADO");

			string languageCode = null;
			
			languageCode = BxLib.BxAds.BxAds.GetInstance().GetApplicationLanguage();
			BxLib.BxAds.BxAds.GetInstance().SetApplicationLanguage(languageCode);
			
		}
	
	}
	
	
}
