/*
 * Main menu button handlers that forward rating and more-apps clicks to GameUtilities or open any
 * given URL.
 */
using UnityEngine;

public class MainMenuManagerScript : MonoBehaviour {

	void Start () {
        // Runs once, when the menu starts.
        MoPubManager.Load_RewardedVideo();

    }
	
	// Update is called once per frame
	void Update () {
	
	}
    public void RateUs()
    {

        GameUtilities.rateUsLink();

    }

    public void MoreApps()
    {

        GameUtilities.moreAppsLink();

    }



    public void popypurl(string url)
    {

        Application.OpenURL(url);

    }
}
