using UnityEngine;

[System.Serializable]
public class MANAGERcanvasReloacion21_9 : MonoBehaviour {

	public GameObject canvasNormal;
	public GameObject canvasAlargado;

	// Use this for initialization
	void Start () {
	float relacion;
		relacion = (float)Screen.width / Screen.height;

		if (relacion >= 1.9f) { // ES 21:9
			canvasNormal.SetActive(false);
			canvasAlargado.SetActive(true);
		}
		// This logs integer division, so 2340/1080 prints 2, not the float ratio used above.
		Debug.Log ("ancho:"+Screen.width+"  alto:"+Screen.height+"____relacion:"+(Screen.width/Screen.height));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
