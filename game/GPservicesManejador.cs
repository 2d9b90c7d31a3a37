/*
 * Static methods report game events to Google Play through the BxAds singleton: some add to an
 * incremental achievement, some unlock an achievement outright, and two post a leaderboard score.
 * Each one reads a static ID field, so no instance is needed to call it. The prey report also
 * keeps a running total in PlayerPrefs and posts that total.
 */
using UnityEngine;
using System;

using BxLib.BxAds;

[Serializable]

public class GPservicesManejador : MonoBehaviour {

/// <summary>
/// Every method below passes one of these IDs to BxAds, so changing a value redirects that report.
/// </summary>
[NonSerialized] public static string IDachievCiervos = "<ACHIEVEMENT_ID_CIERVOS>";
[NonSerialized] public static string IDachievOSOS = "<ACHIEVEMENT_ID_OSOS>";
[NonSerialized] public static string IDachievDINOSAURIO = "<ACHIEVEMENT_ID_DINOSAURIO>";
[NonSerialized] public static string IDachievTROFEOS = "<ACHIEVEMENT_ID_TROFEOS>";
[NonSerialized] public static string IDachievDIAMANTES = "<ACHIEVEMENT_ID_DIAMANTES>";
[NonSerialized] public static string IDachievRusK50 = "<ACHIEVEMENT_ID_RUSK50>";
[NonSerialized] public static string IDachievClassicHyR = "<ACHIEVEMENT_ID_CLASSIC_HYR>";
[NonSerialized] public static string IDachievLittleJack = "<ACHIEVEMENT_ID_LITTLE_JACK>";
[NonSerialized] public static string IDachievGranDino = "<ACHIEVEMENT_ID_GRAN_DINO>";
[NonSerialized] public static string IDachievSNIPERS775 = "<ACHIEVEMENT_ID_SNIPER_S775>";

/// <summary>
/// Leaderboard IDs, used only by aumenteHunterLevelA and aumenteCantPresasA.
/// </summary>
[NonSerialized] public static string IDhuntLvlLeaderb = "<LEADERBOARD_ID_HUNTER_LEVEL>";
[NonSerialized] public static string IDcantPresasLeaderb = "<LEADERBOARD_ID_CANT_PRESAS>";

public virtual void Start ()  {
// Keeps this GameObject through scene loads; the static methods work without it.
DontDestroyOnLoad(gameObject);
}
// Update is called once per frame
public virtual void Update ()  {

}

public static void mateOtroCiervo()
{	Debug.Log("MATE UN CIERVO!  google play > e incremento achievement");
 // Step of 1 per call, so three calls add 3 to this achievement.
 BxAds.GetInstance().GPUnlockIncrementalAchievement(IDachievCiervos,1);
}

public static void mateOtroOso()
{	Debug.Log("MATE UN OSO!  google play >  incremento achievement");
 BxAds.GetInstance().GPUnlockIncrementalAchievement(IDachievOSOS,1);
}

public static void mateOtroDinosaurio()
{	Debug.Log("MATE UN DINOSAURIO!  google play >  incremento achievement");
 BxAds.GetInstance().GPUnlockIncrementalAchievement(IDachievDINOSAURIO,1);
}

public static void sumoTrofeos(int cantidad)
{	Debug.Log("SUME TROFEOS!  google play >  incremento achievement x: "+cantidad);
 // Passes cantidad on unchecked; gaining 4 trophies takes one call with 4.
 BxAds.GetInstance().GPUnlockIncrementalAchievement(IDachievTROFEOS,cantidad);
}

public static void sumoUnDiamante()
{	Debug.Log("SUME DIAMANTE!  google play >  incremento achievement");
 BxAds.GetInstance().GPUnlockIncrementalAchievement(IDachievDIAMANTES,1);
}

public static  void compreRusK50 ()  {
	Debug.Log("COMPRE RUSK50!  google play > achievement");
// One-off unlock with no count, unlike the incremental calls above.
BxAds.GetInstance().GPUnlockAchievement(IDachievRusK50);
}

public static  void compreClassicHyR ()  {
	Debug.Log("COMPRE CLASSIC H&R! google play > achievement");
BxAds.GetInstance().GPUnlockAchievement(IDachievClassicHyR);
}

public static  void compreLittleJack ()  {
	Debug.Log("COMPRE LITTLE JACK! google play > achievement");
BxAds.GetInstance().GPUnlockAchievement(IDachievLittleJack);
}
public static  void compreSNIPERS775 ()  {
	Debug.Log("COMPRE SNIPER S775! google play > achievement");
BxAds.GetInstance().GPUnlockAchievement(IDachievSNIPERS775);
}

public static  void mateAlGranDino ()  {	Debug.Log("MATE AL GRAN DINO! google play > achievement");
 BxAds.GetInstance().GPUnlockAchievement(IDachievGranDino);
}

public static void aumenteHunterLevelA(int numero)
{
	Debug.Log("SUBIO DE NIVEL HUNTER!  google play >  reporto leaderboard NUEVO nivel de cazador > "+numero);

	// Posts numero as given, so callers pass the new level, not a gain.
	BxAds.GetInstance().GPGReportScore(numero,IDhuntLvlLeaderb);
}

public static void aumenteCantPresasA(int numero1)
{
	// A missing key reads as 0; with 12 stored and numero1 = 3, 15 is saved.
	PlayerPrefs.SetInt("cantidadTotalPresas", PlayerPrefs.GetInt("cantidadTotalPresas") + numero1) ;

	Debug.Log("SUBIO CANTIDAD PRESAS!  google play >  reporto leaderboard NUEVA cantidad presas > "+ PlayerPrefs.GetInt("cantidadTotalPresas").ToString());
	// Re-reads the saved total so the leaderboard gets the cumulative count, 15 in that example.
	BxAds.GetInstance().GPGReportScore(PlayerPrefs.GetInt("cantidadTotalPresas"),IDcantPresasLeaderb);	
}

}
