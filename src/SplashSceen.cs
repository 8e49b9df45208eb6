/*
 * Start runs the GameConstant player, car and level setup and starts a timer, while Update fills
 * the logo image by speed per second; the timer then sets up ads and loads the CarMenu scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SplashSceen : MonoBehaviour
{
    public Image Logo;
    public float speed = 0.75f;

    private void Start()
    {
        GameConstant.PlayerProperties.DefaultPlayerProperties();
        GameConstant.PlayerCarProperties.GetCarProperites();
        GameConstant.GetUnlockedLevels();
        StartCoroutine(GoToMainMenu());
    }

    private void Update()
    {
        if (Logo.fillAmount <= 1)
        {
            Logo.fillAmount += speed * Time.deltaTime;
        }
    }

    IEnumerator GoToMainMenu()
    {
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(1f);
        // Reached 1.2 seconds after Start; CarMenu loads at 4.2 seconds.
        MoPubManager.CreateBanner ();
        MoPubManager.Load_Interstitial (MoPubManager.interstitial_MM);
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("CarMenu");
    }

}
