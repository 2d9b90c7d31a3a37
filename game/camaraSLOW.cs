/*
 * Animates the attached camera: the field of view narrows from 80 until 0.7 s and widens between 1
 * and 1.4 s. Once bala.leDiApresa is true, the camera speeds backward and widens toward 80.
 */
using UnityEngine;
[System.Serializable]
public class camaraSLOW : MonoBehaviour
{
	public float fieldCamara;
	public float tiempo;
	
	public float velocidadField1;
	public float velocidadField2;
	public float velocidadField3;

	    void Start()
	    {
	    fieldCamara = 80;
	    }
	
	
	    void Update()
	    {
		tiempo += Time.deltaTime;
		// The value computed in the previous frame is applied here, so each change below shows one
		// frame later.
		GetComponent<Camera>().fieldOfView = fieldCamara;
		
		if(tiempo <= 0.7f)
		{
			if(fieldCamara > 15)
				fieldCamara -= velocidadField1 * Time.deltaTime;
		}
		
		if(tiempo > 1 && tiempo <= 1.4f)
		{
			if(fieldCamara < 60)
				fieldCamara += velocidadField2 * Time.deltaTime;
		}
		
		
		transform.Translate(0,0,-0.7f * Time.deltaTime); //velocidad de avance
		
		if(bala.leDiApresa == true )       //el avance del cabezazo final
		{
			transform.Translate(0,0,-2 * Time.deltaTime); //velocidad de avance del cabezazo
			if(fieldCamara < 80)
				fieldCamara += velocidadField3 * Time.deltaTime;
		}
	    }
	    
	    
}
