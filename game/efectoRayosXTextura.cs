using UnityEngine;
using System.Collections;

[System.Serializable]
public class efectoRayosXTextura : MonoBehaviour
{

	
	

	public Material ciervoTransparente;
	public Material ciervoComun;

	public static bool hacerTransparente;
	public static bool hacerComun;

	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
		// The flags are static, so one set switches every instance; they stay true for 0.1 s so
		// all instances see them.
		if(hacerTransparente)
		{
			// A new reset coroutine starts every frame while the flag is true.
			StartCoroutine(hacerTranspaFalse());
			GetComponent<Renderer>().material=ciervoTransparente;
			GetComponent<Renderer>().material.color=new Color(0.3f,0,0.7f,0.4f);
		}
		
		// Checked after the transparent branch, so if both are set the common material wins.
		if(hacerComun)
		{
			StartCoroutine(hacerComunFalse());
			GetComponent<Renderer>().material=ciervoComun;
		}
	
	}
	
	//PARA QUE PUEDA HABER TEXTURA TRANSPAENTE PROFUNDAMENTE RAYOS X, SINO NO HAY TEXTURA, SOLO EL MIPMAP INFO RAYOS X
	
	public virtual IEnumerator  hacerTranspaFalse (){
		
		yield return new WaitForSeconds (0.1f);
		
		hacerTransparente=false;
		
	}
	
	public virtual IEnumerator  hacerComunFalse (){
		
		yield return new WaitForSeconds (0.1f);
		
		hacerComun=false;
		
	}
}
