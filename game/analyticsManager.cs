/*
 * Static helpers that pass screen views, events and custom dimensions straight to the BxAds
 * singleton. saveEvent always reports a value of 1.
 */
using UnityEngine;
using BxLib.BxAds;
using UnityEngine.UI;

[System.Serializable]
public class analyticsManager : MonoBehaviour {

	public analyticsManager(){
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public static void saveScreen(string screenName)
	{
		BxAds.GetInstance().SaveScreen(screenName);
	}

	public static void saveEvent(string event_category, string action, string label)
	{
		BxAds.GetInstance().SaveEvent(event_category, action, label, 1);
	}

	public static void saveCustomDimension(int dimension, string valor)
	{
		BxAds.GetInstance().SaveCustomDimension(dimension, valor);
	}
}
