//MOVIMIENTO LADOS JUGADOR PRINCIPAL - SCRIPT

using UnityEngine;

[System.Serializable]
public class movedorLadosJugador : MonoBehaviour 
{

    public float rotationSpeed = 10;
    public float walkSpeed = 7;
    public float gravity = 50;

 	/// <summary>
 	/// Static, so other scripts can set it with no reference to this component. Update clears it in
 	/// the same frame it reads it, so each true moves the player for one frame only, and the caller
 	/// must set it again every frame to keep moving.
 	/// </summary>
 	[System.NonSerialized]
 	public static bool moverDerecha;
 	[System.NonSerialized]
 	public static bool moverIzquierda;
 	/// <summary>
 	/// Counts seconds of sideways travel, not distance: each moving frame adds or subtracts
 	/// Time.deltaTime. The limits are therefore in seconds, so with a limit of 2 and walkSpeed 7
 	/// the player travels about 14 units.
 	/// </summary>
 	public float posicionJugador;
 	
 	public float limiteSupMovimiento;
 	public float limiteInfMovimiento;
 	

 public void Start () 
 {
 }

 public void Update() 
 {
    var cc = (CharacterController)GetComponent(typeof(CharacterController));

    var forward = transform.TransformDirection(Vector3.forward);
    var right = transform.TransformDirection(Vector3.right);
    // Holds the local up direction. The gravity move multiplies it by -gravity, pushing down at a
    // constant speed with no acceleration.
    var down  = transform.TransformDirection(Vector3.up);
    
    // Simple gravity
    cc.Move(down * -gravity*Time.deltaTime);
    
    if(moverDerecha){
    
    	 moverDerecha=false;
    	 
	    if(posicionJugador>=limiteSupMovimiento)moverDerecha=false;
	    if(posicionJugador<limiteSupMovimiento){
	    posicionJugador+=Time.deltaTime;
	    	 cc.Move(right*walkSpeed*Time.deltaTime);
	    
	    	moverDerecha=false;
	    }
    
    }
    
    
    if(moverIzquierda){
    	moverIzquierda=false;
    	
    	 if(posicionJugador<=limiteInfMovimiento)moverIzquierda=false;
    	  if(posicionJugador>limiteInfMovimiento){
    	  	 posicionJugador-=Time.deltaTime;
	    	 cc.Move(-right*walkSpeed*Time.deltaTime);
	    
	    	moverIzquierda=false;
	    }
    
    }
 }
}
