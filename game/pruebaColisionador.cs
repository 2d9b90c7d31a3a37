using UnityEngine;
[System.Serializable]
public class pruebaColisionador : MonoBehaviour
{

	    void Start()
	    {
		
	    }
	
	
	    void Update()
	    {
		
	    }
	    
	     /// <summary>
	     /// A hit on a "presa" object is detected but does nothing.
	     /// </summary>
	     void OnTriggerEnter(Collider collisionInfo) //para el evento de colisionar si es que hay tag que coincide
        {
        	//lo que esta aca adentro se ejecuta durante la colision.
        	
            if (collisionInfo.gameObject.tag == "presa")
            {

	        }
	}
	    
	    
}
