  using UnityEngine;
  using System;  
  [Serializable]
  public class aPatea : MonoBehaviour {

  	/// <summary>
  	/// Shared by every instance; the shot sets the kick and each Update decays it by 5 units per
  	/// second down to 0.
  	/// </summary>
  	[NonSerialized] public static float fuerzaPatada;

   public bool efectoActivado;
   public bool efectoEsRotacion;
   public bool efectoEsMovimiento;

public bool soyRifleDBS;

public float efectoSway;
public float velocidadSway;
public float amplitudSway;

//ESTE ES EL SCRIPT CUYO METODO UPDATE PATEA CAMARA EN X(y es el que soostiene   la camara en X ) , SOLO CAMBIA EL ARMA QUE SE ENCUENTRA ACTIVA
// VIENE CON EN HIJO DE LA CAMARA A LAS ARMAS, CON SCRIPT FPSModel2 Y SE SUPONE QUE ESTAN DESACTIVADAS -no se ven-

public virtual void Start () {
velocidadSway = 1.3f;
amplitudSway = 0.07f;
	}
	
public virtual void Update () {

	
// While aiming, the weapon moves on a circle of radius 0.07 units. The phase wraps at 100 to stay
// small; because 100 is not a multiple of 2π, the reset causes a small jump.
if(JUGADORmanager.estoyApuntando == true && vidasYpuntos.perdioNivel == false) {
	efectoSway += velocidadSway * Time.deltaTime;
	if(efectoSway >= 100) efectoSway = 0;
        transform.localPosition = new Vector3(amplitudSway * Mathf.Cos (efectoSway), amplitudSway * Mathf.Sin (efectoSway), amplitudSway * Mathf.Cos (efectoSway));
}    

if(fuerzaPatada >= 0)
fuerzaPatada -= 5* Time.deltaTime;

if(fuerzaPatada <= 0)  fuerzaPatada = 0;

if(efectoActivado == true)

{
// The rifle's rest angle is 273 degrees in X, and the kick is subtracted from it. Other weapons
// kick from zero by position, rotation or both.
if(soyRifleDBS == true)
transform.localEulerAngles = new Vector3(273-fuerzaPatada,0,0);

else

{
 if(efectoEsMovimiento == true)
transform.localPosition = new Vector3(0,fuerzaPatada,0);

if(efectoEsRotacion == true)
transform.localEulerAngles = new Vector3(-fuerzaPatada,0,0);
}
}

		
}// se encarga del easing out - suavizado

}
