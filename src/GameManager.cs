using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Handles the training and race buttons.
/// </summary>
public class GameManager : MonoBehaviour {

	/***This Script is use to start Trainng mode and level mode ****/

	public void OnTrainingSelection() {

		// Training uses level 0 and loads its scene straight away.
		GameConstant.GameLevel=0;	
		SceneManager.LoadScene ("CarRace 1");
	}

	public void OnRaceSelection() {
		// Race selection only sets the mode. The scene is loaded elsewhere.
		GameConstant.GameLevel=1;	
	}


}
