using UnityEngine;
[System.Serializable]
public class sangradorBalaSlow : MonoBehaviour
{

	
	public GameObject sangreBala;
	public GameObject manchaSangre;
	/// <summary>
	/// Static so other scripts can ask the bullet to burst without holding a reference; if several
	/// bullets exist, the first to read it clears it for the rest.
	/// </summary>
	public static bool destruirYsangrar;
	
	public GameObject colisionadorBalaJug; // tiene que estar en la lista de objetos del nivel
	
	
	    void Start()
	    {
		// Cleared on start so a value left from an earlier scene does not burst a new bullet at
		// once.
		destruirYsangrar = false;;
	    }
	
	
	    void Update()
	    {
		
		if(destruirYsangrar == true)
		{
			// Cleared before spawning so the burst happens only once per request.
			destruirYsangrar = false;
						GameObject cl;                    //cl  colisionador
					    	// Spawns the hit collider, spark and stain at the bullet and removes
					    	// it 0.1 s later; the same burst happens when it hits a "presa"
					    	// object.
					    	cl = (GameObject)Instantiate(colisionadorBalaJug , transform.position , transform.rotation );
					    	cl.name = "colisionadorBalaJug";
			
							GameObject si;   //si hace referencia a la palabra sangreimpacto. 
					    	si = (GameObject)Instantiate(sangreBala , transform.position , transform.rotation );
					    	si.name = "chispazoSlow";
					    	
					    	
					    	GameObject mancha;
					    	mancha = (GameObject)Instantiate(manchaSangre , transform.position , transform.rotation );
					    	mancha.name = "manche";
					    	
						Destroy(gameObject , 0.1f);
		}
	    }
	    
	    	     void OnTriggerEnter(Collider collisionInfo) //para el evento de colisionar si es que hay tag que coincide
	        {
	        	//lo que esta aca adentro se ejecuta durante la colision.
	        	
	            if (collisionInfo.gameObject.tag == "presa")
	            {
	            	GameObject cl;                    //cl  colisionador
					    	cl = (GameObject)Instantiate(colisionadorBalaJug , transform.position , transform.rotation );
					    	cl.name = "colisionadorBalaJug";
	            	
							GameObject si;   //si hace referencia a la palabra sangreimpacto. 
					    	si = (GameObject)Instantiate(sangreBala , transform.position , transform.rotation );
					    	si.name = "chispazoSlow";
					    	
					    	
					    	GameObject mancha;
					    	mancha = (GameObject)Instantiate(manchaSangre , transform.position , transform.rotation );
					    	mancha.name = "manche";
					    	
						Destroy(gameObject , 0.1f);
	            }
	        }
	    
	    
}
