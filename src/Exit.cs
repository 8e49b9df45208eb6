/*
 * Puts quitting behind a confirmation dialog: ApplicationExit shows an interstitial and opens the
 * dialog, OnYes quits, and OnCancel loads the interstitial again and hides the dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class Exit : MonoBehaviour
{
    public GameObject AlertDialog;
    void Start()
    {
            
    }

    // Update is called once per frame
    void Update()
    {
            
    }

    public void ApplicationExit()
    {
        MoPubManager.Show_Interstitial(MoPubManager.interstitial_MM);

        AlertDialog.SetActive(true);
    }

    public void OnYes()
    {
        Debug.Log("Quit");
        Application.Quit();

    }

    public void OnCancel()
    {
        
        // Loads the interstitial again for the next ApplicationExit call.
        MoPubManager.Load_Interstitial(MoPubManager.interstitial_MM);
        AlertDialog.SetActive(false);
    }
}
