/*
 * Runs a three-step mode picker whose position lives in the shared GameConstant.ModeSelection (1
 * to 3). OnNext and OnBack step through it, swap the ModeView sprite, and show or hide the Next
 * and Back arrows at the ends. The training and master race handlers jump to the first or last
 * mode and set GameConstant.GameLevel to 0 or 1. OnSelect reads that level to choose between the
 * gameplay and loading panels.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeSelectionControllerScript : MonoBehaviour {
    public GameObject GamePlay;
    public Sprite[] modeselectionimages;
    public GameObject ModeView;
    public GameObject Next;
    public GameObject Back;
    public Sprite[] modeheader;
    public GameObject LevelSelection;
    public GameObject ModeSelection;
    public GameObject modeheaderview;
    public GameObject Loading;
    public GameObject SM;
    public Text BoostText;
    public Text SpeedText;
    public Text EngineTorque;
    public Text Brake;
    public Text Nitrous;
	// Use this for initialization
	void Start () {
        // Hides whichever arrow points past the end the stored mode already sits on, since the
        // mode can survive from an earlier visit.
        if (GameConstant.ModeSelection == 3)
        {
            Next.SetActive(false);
        }
        if (GameConstant.ModeSelection == 1)
        {
            Back.SetActive(false);
        }
        // Resetting the level to 0 makes OnSelect open gameplay directly unless a handler later
        // sets it.
        GameConstant.GameLevel = 0;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnNext()
    {
        Debug.Log(GameConstant.ModeSelection);
        if (GameConstant.ModeSelection < 3)
        {
            GameConstant.ModeSelection = GameConstant.ModeSelection + 1;
            // The sprite array is zero-based and the mode is one-based, so moving from mode 1 to 2
            // shows modeselectionimages[1].
            ModeView.GetComponent<Image>().sprite = modeselectionimages[GameConstant.ModeSelection - 1];
        }
        if (GameConstant.ModeSelection > 1)
        {
            Back.SetActive(true);
        }
        if (GameConstant.ModeSelection > 2)
        {
            // Clamps the mode to 3 and hides Next, so a further press cannot run past the last
            // sprite.
            GameConstant.ModeSelection = 3;
            Next.SetActive(false);
        }
    }
    public void OnBack()
    {

        if (GameConstant.ModeSelection > 1)
        {
            GameConstant.ModeSelection = GameConstant.ModeSelection - 1;
            // Same offset as in OnNext, so stepping back from 3 to 2 shows modeselectionimages[1].
            ModeView.GetComponent<Image>().sprite = modeselectionimages[GameConstant.ModeSelection - 1];
        }
        if (GameConstant.ModeSelection < 3)
        {
            Next.SetActive(true);
        }
        if (GameConstant.ModeSelection == 1)
        {
            Back.SetActive(false);
        }
    }
    public void OnTrainingMode()
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        GameConstant.GameLevel = 0;
        ModeView.GetComponent<Image>().sprite = modeselectionimages[0];
        GameConstant.ModeSelection = 1;
        Back.SetActive(false);
        Next.SetActive(true);
        modeheaderview.GetComponent<Image>().sprite = modeheader[0];
    }
    public void OnMasterRaceMode()
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        // Index 2 is the third sprite, matching mode 3.
        ModeView.GetComponent<Image>().sprite = modeselectionimages[2];
        GameConstant.ModeSelection = 3;
        Next.SetActive(false);
        Back.SetActive(true);
        GameConstant.GameLevel = 1;
        modeheaderview.GetComponent<Image>().sprite = modeheader[2];

    }
    public void OnSelect()
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        // Level 0 opens the gameplay panel directly; any other level goes through the loading
        // panel.
        if (GameConstant.GameLevel == 0)
        {
            ModeSelection.SetActive(false);
            GamePlay.SetActive(true);
        }
        else
        {
            ModeSelection.SetActive(false);
            Loading.SetActive(true);
        }
    }
    public void OnPreviousScreen()
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");

        // Stats are refreshed before the fields are read so the labels show the current player
        // car.
        GameConstant.PlayerCarProperties.GetCarProperites();
        BoostText.text = GameConstant.PlayerCarProperties.Boost.ToString();
        SpeedText.text = GameConstant.PlayerCarProperties.TopSpeed.ToString();
        EngineTorque.text = GameConstant.PlayerCarProperties.EngineToruqe.ToString();
        Brake.text = GameConstant.PlayerCarProperties.Brake.ToString();
        Nitrous.text = GameConstant.PlayerCarProperties.Nitrous.ToString();
        ModeSelection.SetActive(false);
        LevelSelection.SetActive(true);

    }
}
