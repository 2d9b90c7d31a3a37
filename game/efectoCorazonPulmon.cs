/*
 * Pulses an organ's scale around the scale it had at Start, using the sine of the contador phase.
 * Lung mode advances the phase 3 per second with a 0.5 offset, and heart mode advances it 10 per
 * second. The animal flag picks the amplitude.
 */
using UnityEngine;

public class efectoCorazonPulmon : MonoBehaviour {

	/// <summary>
	/// Each true organ and animal pairing advances it again, so two animal flags set together
	/// double the speed.
	/// </summary>
	public float contador;
	
	public bool soyPulmon;
	public bool soyCorazon;
	
	public bool deCiervoViejo, deCiervitoOrejon, deOso, deJabali;
	
	public Vector3 valorEscala;

	// Use this for initialization
	void Start () {
	valorEscala = transform.localScale;
	}
	// Update is called once per frame
	void Update () {
	if(soyPulmon){
	
		if(deCiervitoOrejon){
		// 3 rad/s gives one breath about every 2.1 seconds; amplitude 0.1 on a scale of 1 swings
		// it between 0.9 and 1.1.
		contador += 3 * Time.deltaTime;
		transform.localScale = new Vector3(valorEscala.x + 0.1f * Mathf.Sin(contador + 0.5f),valorEscala.y + 0.1f * Mathf.Sin(contador + 0.5f),valorEscala.z + 0.1f * Mathf.Sin(contador + 0.5f));
		}
		
		if(deCiervoViejo){
		contador += 3 * Time.deltaTime;
		transform.localScale = new Vector3(valorEscala.x + 0.02f * Mathf.Sin(contador + 0.5f),valorEscala.y + 0.02f* Mathf.Sin(contador + 0.5f),valorEscala.z + 0.02f * Mathf.Sin(contador + 0.5f));
		}

		if(deOso){
		contador += 3 * Time.deltaTime;
		transform.localScale = new Vector3(valorEscala.x + 0.1f * Mathf.Sin(contador + 0.5f),valorEscala.y + 0.1f * Mathf.Sin(contador + 0.5f),valorEscala.z + 0.1f * Mathf.Sin(contador + 0.5f));
		}
		
		if(deJabali){
		contador += 3 * Time.deltaTime;
		transform.localScale = new Vector3(valorEscala.x + 0.1f * Mathf.Sin(contador + 0.5f),valorEscala.y + 0.1f * Mathf.Sin(contador + 0.5f),valorEscala.z + 0.1f * Mathf.Sin(contador + 0.5f));
		}
	}
	
	if(soyCorazon){

		if(deCiervitoOrejon){	
		// 10 rad/s gives a beat about every 0.63 seconds; z swings by 0.05 against 0.03 on x and
		// y, so the organ stretches most along z.
		contador += 10 * Time.deltaTime;
		transform.localScale = new Vector3(valorEscala.x + 0.03f * Mathf.Sin(contador),valorEscala.y + 0.03f * Mathf.Sin(contador),valorEscala.z + 0.05f * Mathf.Sin(contador));
		}
		
		if(deCiervoViejo){	
		contador += 10 * Time.deltaTime;
		transform.localScale = new Vector3(valorEscala.x + 0.015f * Mathf.Sin(contador),valorEscala.y + 0.015f * Mathf.Sin(contador),valorEscala.z + 0.015f * Mathf.Sin(contador));
		}
		
		if(deOso){	
		contador += 10 * Time.deltaTime;
		transform.localScale = new Vector3(valorEscala.x + 0.03f * Mathf.Sin(contador),valorEscala.y + 0.03f * Mathf.Sin(contador),valorEscala.z + 0.05f * Mathf.Sin(contador));
		}
		
		if(deJabali){	
		contador += 10 * Time.deltaTime;
		transform.localScale = new Vector3(valorEscala.x + 0.03f * Mathf.Sin(contador),valorEscala.y + 0.03f * Mathf.Sin(contador),valorEscala.z + 0.05f * Mathf.Sin(contador));
		}

	}
	
	// Keeps contador in 0..30; the reset restarts the wave at sin(0), or sin(0.5) for lungs.
	if(contador <= 30){
	}
	else{
	contador = 0;
	}
	}
}
