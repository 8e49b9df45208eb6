/*
 * Main menu button handlers: choosing cars plays a click, reverses the background animation, waits
 * one second, shows an interstitial, then swaps the menu for the car selection panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayScript : MonoBehaviour {

	public GameObject CarSelection;
	public GameObject MainPanel;
	public GameObject Background;
	public GameObject SoundManager;

	public void CarSelectionPanel() {
		SoundManager.GetComponent<SoundManagerScript> ().SoundToPlay ("BtnClick");
		StartCoroutine (CarSelect ());
	}

	IEnumerator CarSelect(){

		Animation anim = Background.GetComponent<Animation> ();
		// Speed -1 with time at the clip's end plays it backwards to its start.
		anim ["New Animation"].speed = -1; 
		anim ["New Animation"].time = anim ["New Animation"].length;
		anim.Play ("New Animation");
		yield return new WaitForSeconds (1f);
		MoPubManager.Show_Interstitial (MoPubManager.interstitial_MM);
		Background.SetActive (false);
		MainPanel.SetActive (false);
		CarSelection.SetActive (true);
		SoundManager.GetComponent<SoundManagerScript> ().SoundToPlay ("SS");
	}
	public void RateUS(){
		GameUtilities.rateUsLink ();
	}
	public void MoreApps(){
		GameUtilities.moreAppsLink ();

	}

}
