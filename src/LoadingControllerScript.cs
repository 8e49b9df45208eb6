using UnityEngine;
using System.Collections;

/// <summary>
/// Loading screen. It waits, then switches scenes.
/// </summary>
public class LoadingControllerScript : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
		StartCoroutine (GamePlay ());
	}
	
	IEnumerator GamePlay () {
		// Waits three seconds before loading build index 2.
		yield return new WaitForSeconds (3f);
		Application.LoadLevel(2);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
