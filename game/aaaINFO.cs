using UnityEngine;
using System;

[Serializable]
public class aaaINFO : MonoBehaviour {

/// <summary>
/// Empty component, used only as a scene marker.
/// </summary>
public virtual void Start () {

}
// Update is called once per frame
public virtual void Update () {
}}
