/*
 * Rotates its object each frame until bala.leDiApresa becomes true, then turns it back about Y at
 * half speed. A camera container turns about Y only during its first 2 seconds; other objects spin
 * on each flagged axis.
 */
using UnityEngine;
[System.Serializable]
public class rotadorBala : MonoBehaviour
{
	public bool rotarEnX;
	public bool rotarEnY;
	public bool rotarEnZ;
	
	public float velocidadRota;
	
	public float contadorBloqRo;
	
	public bool soyContenedorCamara;

	    void Start()
	    {
		
	    }
	
	
	    void Update()
	    {
		if(bala.leDiApresa == false)
		{
			//va a bloquearse a los 2 segundos que el sonido suena
			if(soyContenedorCamara == true)
			{
				// contadorBloqRo accumulates seconds, so the container stops once it reaches 2 and
				// stays stopped.
				if(contadorBloqRo < 2)
				{	
					contadorBloqRo += 1 * Time.deltaTime;
					transform.Rotate(0,1 * velocidadRota * Time.deltaTime,0);
				}
			}
			else
			{
			    if(rotarEnX == true )
				transform.Rotate(velocidadRota *Time.deltaTime,0,0);
			
			    if(rotarEnY == true )
				transform.Rotate(0, velocidadRota *Time.deltaTime,0);
			
			    if(rotarEnZ == true )
				transform.Rotate(0,0,velocidadRota *Time.deltaTime);
			}
		}
		else
		{
			transform.Rotate(0, -0.5f * velocidadRota *Time.deltaTime , 0); //se termino el ruido
		}
		
	    }
	    
	    
}
