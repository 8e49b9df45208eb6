/*
 * Holds static game identity and store links, and opens them in the browser or store app through
 * Application.OpenURL.
 */
using UnityEngine;

public class GameUtilities : MonoBehaviour {
    public static string GAME_NAME = "4-wheel Dragster Car Drift Racing Championship";
    public static string PACKAGE_NAME = "com.example.dragstercar.speeddrifting.championship";
    public static string MORE_APPS_URL = "https://play.google.com/store/apps/developer?id=Example+Studio";

    public static void rateUsLink()
    {
        // Built from PACKAGE_NAME on each call, so reassigning that field changes which listing
        // opens.
        string url = "https://play.google.com/store/apps/details?id=" + PACKAGE_NAME + "&hl=en";
        Application.OpenURL(url);
    }

    public static void moreAppsLink()
    {
        Application.OpenURL(MORE_APPS_URL);
    }
}
