/*
 * Calls Play on the "walkBoar" clip of this object's Animation every frame.
 */
using UnityEngine;
using System;

[Serializable]
public class aaaaaaaaaaaaa : MonoBehaviour {
 public virtual void Start ()  {
	}
public virtual void Update ()  {    GetComponent<Animation>().Play("walkBoar");
	}}
