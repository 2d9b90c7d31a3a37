using UnityEngine;
using System;

[Serializable]
public class aparecedorCiervos : MonoBehaviour {

public bool unaVez;

public  GameObject ciervo1;
public  GameObject ciervo2;
public  GameObject ciervo3;
public  GameObject ciervo4;

public virtual void Start ()  {
	unaVez = true;
	}
	
// Update is called once per frame
public virtual void Update ()  {
	
	// The body runs once, on the first Update after Start.
	if(unaVez) {unaVez = false; // PARA QUE LA CONDICIONAL SOLO SE USE UNA VEZ (SINO VA A FUNCIONAR EN A CADA FRAME donde estes esperando caer)
		
	// Deer appear only on silver levels; on other levels the spawn point never advances.
	if(vidasYpuntos.avisoSoyNivelPlata) // para que aparezcan los ciervos solo en los niveles de plata
	{


		// A missing key reads as 0 and is treated as position 1.
		if (PlayerPrefs.GetInt("lugarAparece") == 0) PlayerPrefs.SetInt("lugarAparece",1);

		if(PlayerPrefs.GetInt("lugarAparece")==1){
		ciervo1.SetActiveRecursively (true);
		ciervo2.SetActiveRecursively (false);
		ciervo3.SetActiveRecursively (false);
		ciervo4.SetActiveRecursively (false);}

		if(PlayerPrefs.GetInt("lugarAparece")==2){
		ciervo1.SetActiveRecursively (false);
		ciervo2.SetActiveRecursively (true);
		ciervo3.SetActiveRecursively (false);
		ciervo4.SetActiveRecursively (false);}

		if(PlayerPrefs.GetInt("lugarAparece")==3){
		ciervo1.SetActiveRecursively (false);
		ciervo2.SetActiveRecursively (false);
		ciervo3.SetActiveRecursively (true);
		ciervo4.SetActiveRecursively (false);}

		// Position 4 stores 0 and the increment below makes it 1, so the spawn goes 1, 2, 3, 4, 1
		// across level loads.
		if(PlayerPrefs.GetInt("lugarAparece")==4){
		ciervo1.SetActiveRecursively (false);
		ciervo2.SetActiveRecursively (false);
		ciervo3.SetActiveRecursively (false);
		ciervo4.SetActiveRecursively (true);

		PlayerPrefs.SetInt("lugarAparece",0);
				}

			PlayerPrefs.SetInt("lugarAparece",PlayerPrefs.GetInt("lugarAparece")+1);	
		}
	}
	}}
