using UnityEngine;
using System;

[Serializable]
public class animaCiervoMenu : MonoBehaviour {

public bool soyCiervoOrejon; //si es verdad reproduce animacion idle, si es falso reproduce animacion idle1
public bool soyCiervo1;		//reproduce animacion walk
public bool soyCiervo2;
public bool soyCiervo3;


public virtual void Start ()  {
	}

/// <summary>
/// A walking deer plays walk; the others play idle or idle1.
/// </summary>
public virtual void Update ()  {
			if(soyCiervo1==true)GetComponent<Animation>().Play("walk");
			else if(soyCiervoOrejon) GetComponent<Animation>().Play("idle");
						else GetComponent<Animation>().Play("idle1");

	}}
