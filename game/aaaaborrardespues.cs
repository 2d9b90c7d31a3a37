/*
 * Component with empty Start and Update; attaching it has no effect.
 */
using UnityEngine;
using System;
[Serializable]
public class aaaaborrardespues : MonoBehaviour {
public virtual void Start ()  {}
public virtual void Update ()  {}}
