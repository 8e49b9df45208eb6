using UnityEngine;

/// <summary>
/// Plays the looping menu ("MM") and selection ("SS") music, one replacing the other, and the
/// button click ("BtnClick") once over it.
/// </summary>
public class SoundManagerScript : MonoBehaviour {

	public AudioSource Music;
	public AudioClip MM;
	public AudioClip SS;
	public AudioClip BtnClick;

	public void SoundToPlay (string sound) {
		if (sound == "BtnClick") {
			Music.PlayOneShot (BtnClick);
		} else {
			Music.clip = sound == "MM" ? MM : SS;
			Music.Play ();
		}
	}
}
