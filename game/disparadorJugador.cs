/*
 * Fires the player's bullets and tracks what the forward aim ray is pointing at, using static
 * flags that other scripts set and read. Each frame, Update first handles a pending dispararSniper
 * or disparar request by spawning a bullet prefab at this object's position and rotation. It then
 * casts a ray to refresh presaDetectada and distanciaPresa, so each shot uses the values from the
 * previous frame. A slow-motion shot needs both the slowmoActivado copy of vidasYpuntos.SLOWMO and
 * the static ultimaPresa flag; it also signals the light, material and animal scripts. The three
 * slow bullet prefabs are copied from indestructible's statics in Start, so those statics must
 * already be filled.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class disparadorJugador : MonoBehaviour
{

	public GameObject balaJugador;
	public GameObject balaSLOW;//bala original
	public GameObject balaSLOWmasRapi;//para distancia media (distancia<25)
	public GameObject balaSLOWrapiLEJOS;//para distancias largas (distancia >25)
	public GameObject fuego;
	public bool unaVez;
	
	public static bool disparar;
	public static bool dispararSniper;
	
	public static float distanciaPresa;
	public LayerMask layerPresas;
	public LayerMask partesBonus;
	
	public static bool presaDetectada;
	public static bool ultimaPresa;
	public static bool presaEscapando;
	
	public Texture fondo;
	
	public bool slowmoActivado;
	public Vector3 vectorPosicion;
	
	
	public static bool slowMoSucediendo;
	
	
	
	
	
	public virtual void  Start (){
		slowMoSucediendo=false;
		balaSLOW = indestructible.balaSLOWMO;
		balaSLOWmasRapi = indestructible.balaSLOWMOrapida;
		balaSLOWrapiLEJOS = indestructible.balaSLOWMOrapidaLejos;
		StartCoroutine(preguntaSlomoActivo());
		presaEscapando=false;
		
		ultimaPresa=false;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		vectorPosicion = transform.position;
		
		if(dispararSniper && vidasYpuntos.perdioNivel==false)
		{
			// Clearing the flag at once makes each request produce a single shot.
			dispararSniper=false;
			sangradorBalaSlow.destruirYsangrar=false;
			
			if(presaDetectada)
			{
				
				if(slowmoActivado && ultimaPresa)
				{	
					manejadorLuzInfrarrojo.desactivar=true;
					
					efectoRayosXTextura.hacerComun=true;
					manejadorCiervo.huboDisparoSlow=true;
					manejadorCiervoOrejon.huboDisparoSlow1=true;
					manejadorJabali.huboDisparoSlow2=true;
					
					slowMoSucediendo=true;
					
					// The prefab depends on distance: 10 gives balaSLOW, 20 gives balaSLOWmasRapi,
					// and 30 gives balaSLOWrapiLEJOS; exactly 17 or 25 also fall through to the
					// middle branch.
					if (distanciaPresa<17)
					{
						GameObject balaslomoMed = (GameObject)Instantiate(balaSLOW, transform.position,  transform.rotation);//instantiate es "crear"
						balaslomoMed.name="balaSLOWMOcerca";
					}
					else if (distanciaPresa>25)
					{
						GameObject balaslomoBienAlfa = (GameObject)Instantiate(balaSLOWrapiLEJOS, transform.position,  transform.rotation);
						balaslomoBienAlfa.name="balaSlowmoRapiLejos";
					}
					else
					{
						GameObject balaslomoLejos = (GameObject)Instantiate(balaSLOWmasRapi, transform.position,  transform.rotation);//instantiate es "crear"
						balaslomoLejos.name="balaSlowmoRapi";
					}
					
				}
				else
				{
					GameObject balaShot = (GameObject)Instantiate(balaJugador, transform.position,  transform.rotation);
					balaShot.name = "balaJugador";
				}
				
				
				
				//<<<< RAYCAST PARTE DEL BONUS !! >>>>>
				//<<<< RAYCAST PARTE DEL BONUS !! >>>>>
				
				
				
				RaycastHit hit;
				// The tags are checked independently up to 150 units; if nothing on partesBonus is
				// hit or no tag matches, bonusXTiroAl keeps its previous value.
				if (Physics.Raycast (transform.position, transform.forward, out hit, 150, partesBonus))
				//partesBonus, asi me fije que esten en layer personaje
				{
					if (hit.collider.gameObject.tag=="pulmon")
					{
						print("PULMON<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
						vidasYpuntos.bonusXTiroAl="disparoPulmon";
					}
					if (hit.collider.gameObject.tag=="corazon")
					{
						print("CORAZON<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
						vidasYpuntos.bonusXTiroAl="disparoCorazon";
					}
					if (hit.collider.gameObject.tag=="cerebro")
					{
						print("CEREBRO<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
						vidasYpuntos.bonusXTiroAl="disparoCerebro";
					}
				}
			}
			else
			{
				//<<<<<<< ESTO ES PARA DISPARAR FUERA DE LA CAMARA INFRA ROJA Y SE INTENTE SEGUIR Y EVITAR
				GameObject balaShot1 = (GameObject)Instantiate(balaJugador, transform.position,  transform.rotation);
				balaShot1.name = "balaJugador";
			}
			
			
		}//<<<<<<<<<<cierra disparar sniper
		
		// Unlike the sniper path, this ignores perdioNivel and prey detection and names the bullet
		// "bala".
		if(disparar==true)
		{
			disparar=false;
			GameObject balaShot2 = (GameObject)Instantiate(balaJugador, transform.position,  transform.rotation);
			balaShot2.name = "bala";
			
		}//<<<<<<<<<<<<<<< CIERRA SI HOY DISPARO
		
		
		
		//PARA LA MIRA Y SLOWMO FINAL!!!!!!!!!!! LASTPREY
		
		RaycastHit hit2;
		// A hit on the layer whose tag is not "presa" leaves presaDetectada and distanciaPresa
		// unchanged; only a complete miss clears detection.
		if( Physics.Raycast (transform.position, transform.forward, out hit2, 200, layerPresas))
		{
			
			if(hit2.collider.gameObject.tag=="presa")
			{
				
				presaDetectada=true;
				distanciaPresa=hit2.distance;
				
			}
			
		}
		else
		{
			presaDetectada=false;
		}
		
		
	}//<<<<<<<<CIERRA UPDATE
	
	
	
	//PARA LA CAMARA SLOWMO-INIPERRO
	
	public virtual IEnumerator  preguntaSlomoActivo (){
		
		yield return new WaitForSeconds (0.4f);
		// Read once, 0.4 s after Start; later changes to SLOWMO are not seen by this component.
		slowmoActivado=vidasYpuntos.SLOWMO;
		
	}
}
