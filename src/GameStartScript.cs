/*
 * Handles button events and ad calls for the game scene through MoPubManager. On start it hides
 * the banner and loads the interstitial_GO interstitial. onPause shows that interstitial and
 * OnResume loads it again. Kill shows the loading screen and banner and loads interstitial_MM.
 * OnYes and OnNo close the rating alert.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameStartScript : MonoBehaviour
{
    public GameObject Loading,Alert;
    void Start ()
    {
        MoPubManager.HideBanner();
        MoPubManager.Load_Interstitial(MoPubManager.interstitial_GO);
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    public void onPause()
    {
         MoPubManager.Show_Interstitial(MoPubManager.interstitial_GO);
    }
    public void OnResume()
    {
        MoPubManager.Load_Interstitial(MoPubManager.interstitial_GO);
    }
    public void Kill()
    {
        Loading.SetActive(true);
        MoPubManager.ShowBanner();
        MoPubManager.Load_Interstitial(MoPubManager.interstitial_MM);
    }
    public void OnRestart()
    {
        Loading.SetActive(true);
        // The loading panel hides itself after two seconds, so OnRestart never has to turn it off.
        StartCoroutine(HideLoading());
    }
    public IEnumerator HideLoading()
	{
        yield return new WaitForSeconds(2f);
        Loading.SetActive(false);
    }
    public void OnYes()
    {
        // Records that the player has rated before opening the link, then closes the alert.
        GameConstant.SetIsRated();
        GameUtilities.rateUsLink();
        Alert.SetActive(false);
    }
    public void OnNo()
    {
        Alert.SetActive(false);
    }
}
