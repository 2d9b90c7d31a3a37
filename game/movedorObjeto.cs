/*
 * Moves its object each frame along every enabled world axis at velocidad units per second. When
 * destruirEn is nonzero, the object is destroyed after that many seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class movedorObjeto : MonoBehaviour {

	public float velocidad;
	public bool enX;
	public bool enY;
	public bool enZ;
	public float destruirEn;
	


	public virtual  void  Start (){
		if (destruirEn != 0)
						StartCoroutine (destruir ());
		}
	
	public virtual  void  Update (){
		if (enX) {
			// Scaled by frame time, so velocidad 2 at 60 fps moves about 0.033 units per frame on
			// each enabled axis; a negative speed moves it backward.
			float posNueva = transform.position.x + Time.deltaTime * velocidad;	
			Vector3 v3 = transform.position;	
			v3.x=posNueva;	
			transform.position = v3;}
		
		if (enY) {
			float posNueva = transform.position.y + Time.deltaTime * velocidad;	
			Vector3 v3 = transform.position;	
			v3.y=posNueva;	
			transform.position = v3;}
		if (enZ) {
			float posNueva = transform.position.z + Time.deltaTime * velocidad;	
			Vector3 v3 = transform.position;		
			v3.z=posNueva;	
			transform.position = v3;}
		}


	public virtual  IEnumerator  destruir (){
	
		yield return new WaitForSeconds (destruirEn);
	
		Destroy (gameObject);
		}
}
