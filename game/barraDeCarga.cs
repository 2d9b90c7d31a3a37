using UnityEngine;

[System.Serializable]
public class barraDeCarga : MonoBehaviour {

	public GameObject barra;


	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		// Width is the load progress fraction. For example, contador 30 of barraTotal 60 gives a
		// half-width bar.
		barra.transform.localScale = new Vector2 (menu0.contador / menu0.barraTotal, 1);
	}
}
