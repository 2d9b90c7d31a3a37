/*
 * Swings this object back and forth along x by up to 0.7 units around a fixed anchor, with the
 * anchor chosen by whichever flag is set.
 */
using UnityEngine;

[System.Serializable]
public class efectoCamaraMenuMuestra : MonoBehaviour
{
	
	public float numero;
	
	public bool soyMenuMuestraCiervo;
	public bool soyMenu1;
	public bool soyMenu0;
	public bool soyArmeria;
	
	// Use this for initialization
	public virtual void  Start (){
		
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
		// At 0.2 rad per second, a full swing cycle takes about 31.4 s.
		numero=numero+0.2f*Time.deltaTime;
		
		
		if(soyMenuMuestraCiervo)
		{
			
			
			transform.position  =   new Vector3(8.9f+0.7f*Mathf.Cos(numero),0.46f,-9f);
			
		}
		
		
		if(soyMenu0)
		{
			
			transform.position  =   new Vector3(3.27f+0.7f*Mathf.Cos(numero),2.84f,-11.71f);
			
		}
		
		if(soyMenu1)
		{
			
			transform.position  =   new Vector3(3.27f+0.7f*Mathf.Cos(numero),2.84f,-11.71f);
			
		}
		
		// The flags are tested independently, so if several are set the last matching block wins.
		if(soyArmeria)
		{
			
			transform.position  =   new Vector3(3.21f+0.7f*Mathf.Cos(numero),5.41f,-13.46f);
			
		}
		
		
		
		
		
		
	}
}
