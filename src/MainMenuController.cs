using UnityEngine;

/// <summary>
/// Main menu controller. It starts the menu sound.
/// </summary>
public class MainMenuController : MonoBehaviour {

	public GameObject ss;

	// Use this for initialization
	void Start () {
	// ss must hold a SoundManagerScript component.
	ss.GetComponent<SoundManagerScript> ().SoundToPlay ("MM");
	}

}
