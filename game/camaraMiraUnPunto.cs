/*
 * Turns this object each frame to face the puntoQquieroMirar transform.
 */
using UnityEngine;
using System;

[Serializable]
 public class camaraMiraUnPunto : MonoBehaviour {
 public Transform puntoQquieroMirar ;
 public virtual void Start ()  {}
 public virtual void Update ()  {transform.LookAt (puntoQquieroMirar);}}
