using UnityEngine;

/// <summary>
/// Has no behaviour; it only marks or holds a slot on the object.
/// </summary>
public class intermediarioTraductor : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
