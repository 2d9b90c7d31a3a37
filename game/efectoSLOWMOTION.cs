/*
 * A MonoBehaviour whose Start and Update have empty bodies.
 */
using UnityEngine;
[System.Serializable]
public class efectoSLOWMOTION : MonoBehaviour
{

	    void Start()
	    {
		
	    }
	
	
	    void Update()
	    {
		
	    }
	    
	    
}
