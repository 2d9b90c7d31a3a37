/*
 * Empty component: its Start and Update do nothing each frame.
 */
using UnityEngine;
using System;

using BxLib.BxAds;

[Serializable]

public class ONGUIcontrolJugador : MonoBehaviour {

public virtual void Start ()  {
	}

public virtual void Update ()  {
}

}
