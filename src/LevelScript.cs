/*
 * Drives the level selection menu. OnLevelSelection stores the chosen level and shows its image
 * and the lock marker. OnSelectLevel then checks it against GameConstant.UnlockedLevels and either
 * shows the locked alert or loads the opponent car properties and moves on to mode selection.
 * Levels are shown in two pages: the first five buttons, then the rest up to TotalLevels. The
 * static isloaded flag shows the unlock button. Rewardaftervideocomplete unlocks one more level
 * and saves the count.
 */
using UnityEngine.UI;
using UnityEngine;
public class LevelScript : MonoBehaviour
{

    public static bool isloaded = false;

    public GameObject ModeSelection,LevelSelection,CarSelection,Back,Next,Lock;
    public GameObject unlocklevel;
    public GameObject[] levels;
    public GameObject SM,Alert;
    public Text AlertError;

    public Sprite[] levelimages;
    public Image leveImage;

    public void OnLevelSelection(int selection)
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");

        GameConstant.GetUnlockedLevels();
        Debug.Log("leve is " + GameConstant.UnlockedLevels);

        // Selection is 1-based, so level 1 uses levelimages[0].
        leveImage.sprite = levelimages[selection - 1];
        // GameLevel is stored even for a locked level, which is why OnSelectLevel checks the lock
        // again before going on.
        if (selection > GameConstant.UnlockedLevels)
        {
            Lock.SetActive(true);
            GameConstant.GameLevel = selection;

        }
        else
        {
            GameConstant.GameLevel = selection;
            Lock.SetActive(false);

        }
    }
    public void OnSelectLevel()
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        Debug.Log ("Game Level IS ");
        Debug.Log (GameConstant.GameLevel );

        // Example: with UnlockedLevels 3, choosing level 4 shows the alert and stays on this
        // screen.
        if (GameConstant.GameLevel > GameConstant.UnlockedLevels)
        {
            AlertError.text = "Sorry ! This Level is Locked";
            Alert.SetActive(true);
        }
        else
        {
            GameConstant.OpponentCarProperties.SynchronizeProperties(GameConstant.GameLevel);
            LevelSelection.SetActive(false);
            ModeSelection.SetActive(true);
       }
    }
    public void OnBack()
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        LevelSelection.SetActive(false);
        CarSelection.SetActive(true);
    }
    public void OnNext()
    {

        // Page two hides buttons 0 to 4 and shows buttons 5 to TotalLevels - 1. The levels array
        // needs at least TotalLevels entries.
        for (int i = 0; i < 5; i++)
        {
            levels[i].SetActive(false);
        }
        for (int i = 5; i < GameConstant.TotalLevels; i++)
        {
            levels[i].SetActive(true);
        }
        Back.SetActive(true);
        Next.SetActive(false);
    }
    public void OnPrevious()
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        for (int i = 0; i < 5; i++)
        {
            levels[i].SetActive(true);
        }
        for (int i = 5; i < GameConstant.TotalLevels; i++)
        {
            levels[i].SetActive(false);
        }
        Back.SetActive(false);
        Next.SetActive(true);
    }

	// Use this for initialization
	void Start () {
        // isloaded is static, so its value is kept when this component is created again.
        if(isloaded)
        {
            unlocklevel.SetActive(true);
        }
        Lock.SetActive(false);
        for (int i = 5; i < GameConstant.TotalLevels; i++)
        {
            levels[i].SetActive(false);
        }
        Back.SetActive(false);
	}
    public void OnAlertOkay()
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        Alert.SetActive(false);
	}
     public void showvideo()
    {
            MoPubManager.Show_RewardedVideo();
    }
    public void Rewardaftervideocomplete()
    {
        isloaded=false;
        // Raises the count by one and saves it, so the next level opens even if another level was
        // selected.
        GameConstant.UnlockedLevels++;
        GameConstant.SetUnlockedLevels();

        Lock.SetActive(false);
        unlocklevel.SetActive(false);
    }
    // Update is called once per frame
    void Update () {

	}
}
