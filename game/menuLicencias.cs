/*
 * Logs the licences screen once, then each frame shows manito until the basicLicence pref equals
 * SI.
 */
using UnityEngine;

public class menuLicencias : MonoBehaviour {

	public GameObject manito;


	public virtual  void  Start (){

		analyticsManager.saveScreen("licences_menu");
	}
	
	
	public virtual  void  Update (){

		if (PlayerPrefs.GetString ("basicLicence") != "SI")
						manito.SetActive (true);
				else
						manito.SetActive (false);

		}
}
