/*
 * Bobs a weapon model around a fixed resting offset in its parent's space. Each soy* flag picks
 * that weapon's base position, and every Update adds altoMovimiento * sin(10 * paraSen) to it. The
 * static rotarArma flag switches between a faster, larger walking bob and a slow idle drift.
 * Update clears that flag, so it must be raised every frame the walk lasts.
 */
using UnityEngine;

public class efectoArmaAlCaminar : MonoBehaviour {

	public float rotacion;
	/// <summary>
	/// Shared by all instances; the first one to run Update after it is set clears it, so other
	/// instances take the idle branch that frame.
	/// </summary>
	public static bool rotarArma;
	public float rotacionMax;
	/// <summary>
	/// Phase of the bob; Update resets it to 0 once it passes 10.
	/// </summary>
	public float paraSen;
	
	/// <summary>
	/// If several of these are true, each matching block runs in turn and the last one listed
	/// overwrites the rest.
	/// </summary>
	public bool soyRifle;
	public bool soyCarabina;
	public bool soySniper;
	public bool soyAmetralladoraM16;
	public bool soyAmetralladoraConMira;
	public bool soySniper2;
	public bool soySniper3;
	public bool soySniper5;
	public bool soySniper6;
	public bool soyRifleClasico1;
	public bool soyRifleModerno1;

	public float altoIde;
	public float altoMoviendo01;
	public float altoMoviendo03;
	public float altoMovimiento;
	
	// Use this for initialization
	void Start () {
	
		// These assignments replace any values set in the Inspector.
		altoIde = 0.008f;
		altoMoviendo01 = 0.01f;
		altoMoviendo03 = 0.01f;
	
			
	// Uses the serialized altoMovimiento and paraSen, because no Update has chosen an amplitude
	// yet.
	if(soySniper){
	transform.localPosition = new Vector3(-0.19f + altoMovimiento * Mathf.Sin(10*paraSen), -0.061f + altoMovimiento * Mathf.Sin(10*paraSen), 0.7f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
	
	if(soyCarabina){
	transform.localPosition = new Vector3(-0.281f + altoMovimiento * Mathf.Sin(10*paraSen), -0.211f + altoMovimiento * Mathf.Sin(10*paraSen), 1.148f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
		
	
	// The rifle bobs only along x; y and z stay at its resting values.
	if(soyRifle){
	transform.localPosition = new Vector3(-0.412f + altoMovimiento * Mathf.Sin(10*paraSen), -0.376f, 0.79f);
	}	
	
	if(soyAmetralladoraM16){
	transform.localPosition = new Vector3(-0.149f + altoMovimiento * Mathf.Sin(10*paraSen), -0.097f + altoMovimiento * Mathf.Sin(10*paraSen), 0.52f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
	
	if(soyAmetralladoraConMira){
	transform.localPosition = new Vector3(-0.141f + altoMovimiento * Mathf.Sin(10*paraSen), -0.202f + altoMovimiento * Mathf.Sin(10*paraSen), 0.619f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
	
	if(soySniper2){
	transform.localPosition = new Vector3(-0.194f + altoMovimiento * Mathf.Sin(10*paraSen), -0.185f + altoMovimiento * Mathf.Sin(10*paraSen), 0.49f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
	
	if(soySniper3){
	transform.localPosition = new Vector3(-0.177f + altoMovimiento * Mathf.Sin(10*paraSen), -0.178f + altoMovimiento * Mathf.Sin(10*paraSen), 0.71f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
	
	if(soySniper5){
	transform.localPosition = new Vector3(-0.267f + altoMovimiento * Mathf.Sin(10*paraSen), -0.184f + altoMovimiento * Mathf.Sin(10*paraSen), 0.111f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
	
	if(soySniper6){
	transform.localPosition = new Vector3(-0.214f + altoMovimiento * Mathf.Sin(10*paraSen), -0.132f + altoMovimiento * Mathf.Sin(10*paraSen), 0.505f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
	
	if(soyRifleClasico1){
	transform.localPosition = new Vector3(-0.164f + altoMovimiento * Mathf.Sin(10*paraSen), -0.11f + altoMovimiento * Mathf.Sin(10*paraSen), 0.65f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
	
	if(soyRifleModerno1){
	transform.localPosition = new Vector3(-0.17f + altoMovimiento * Mathf.Sin(10*paraSen), -0.157f + altoMovimiento * Mathf.Sin(10*paraSen), 0.57f + altoMovimiento * Mathf.Sin(10*paraSen));
	}

	}
	
	// Update is called once per frame
	void Update () {
	
	
	// Keeps the phase in 0..10, which is about 16 cycles of sin(10 * paraSen) before it starts
	// over at sin(0).
	if(paraSen <= 10){
	}
	else{
	paraSen = 0;
	}
	
	// Walking: the phase advances 1 per second, so the bob runs about 1.6 cycles per second with
	// amplitude 0.01.
	if(efectoArmaAlCaminar.rotarArma){
	altoMovimiento = altoMoviendo03;

	rotarArma = false;
	
	paraSen += Time.deltaTime;
	}
	else{
	// Idle: 0.06 per second gives 0.6 rad/s, about one cycle every 10.5 seconds, with amplitude
	// 0.008.
	paraSen += 0.06f * Time.deltaTime;
	altoMovimiento = altoIde;
	}

	// The same offset is added to every axis, so the weapon moves diagonally; amplitude 0.01 at
	// sin = 1 puts the sniper at (-0.18, -0.051, 0.71).
	if(soySniper){
	transform.localPosition = new Vector3(-0.19f + altoMovimiento * Mathf.Sin(10*paraSen), -0.061f + altoMovimiento * Mathf.Sin(10*paraSen), 0.7f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
	
	if(soyCarabina){
	transform.localPosition = new Vector3(-0.281f + altoMovimiento * Mathf.Sin(10*paraSen), -0.211f + altoMovimiento * Mathf.Sin(10*paraSen), 1.148f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
		
	
	if(soyRifle){
	transform.localPosition = new Vector3(-0.412f + altoMovimiento * Mathf.Sin(10*paraSen), -0.376f, 0.79f);
	}	
	
	if(soyAmetralladoraM16){
	transform.localPosition = new Vector3(-0.149f + altoMovimiento * Mathf.Sin(10*paraSen), -0.097f + altoMovimiento * Mathf.Sin(10*paraSen), 0.52f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
	
	if(soyAmetralladoraConMira){
	transform.localPosition = new Vector3(-0.141f + altoMovimiento * Mathf.Sin(10*paraSen), -0.202f + altoMovimiento * Mathf.Sin(10*paraSen), 0.619f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
	
	if(soySniper2){
	transform.localPosition = new Vector3(-0.194f + altoMovimiento * Mathf.Sin(10*paraSen), -0.185f + altoMovimiento * Mathf.Sin(10*paraSen), 0.49f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
	
	if(soySniper3){
	transform.localPosition = new Vector3(-0.177f + altoMovimiento * Mathf.Sin(10*paraSen), -0.178f + altoMovimiento * Mathf.Sin(10*paraSen), 0.71f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
	
	if(soySniper5){
	transform.localPosition = new Vector3(-0.267f + altoMovimiento * Mathf.Sin(10*paraSen), -0.184f + altoMovimiento * Mathf.Sin(10*paraSen), 0.111f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
	
	if(soySniper6){
	transform.localPosition = new Vector3(-0.214f + altoMovimiento * Mathf.Sin(10*paraSen), -0.132f + altoMovimiento * Mathf.Sin(10*paraSen), 0.505f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
	
	if(soyRifleClasico1){
	transform.localPosition = new Vector3(-0.164f + altoMovimiento * Mathf.Sin(10*paraSen), -0.11f + altoMovimiento * Mathf.Sin(10*paraSen), 0.65f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
	
	if(soyRifleModerno1){
	transform.localPosition = new Vector3(-0.17f + altoMovimiento * Mathf.Sin(10*paraSen), -0.157f + altoMovimiento * Mathf.Sin(10*paraSen), 0.57f + altoMovimiento * Mathf.Sin(10*paraSen));
	}
		

	// Decays by 10 per second while zero or above, so it stops at the first value below zero; 0.05
	// minus a 0.16 step ends at -0.11.
	if(rotacion < 0){
	}
	else{
	rotacion -= 10 * Time.deltaTime;
	}
	}
}
