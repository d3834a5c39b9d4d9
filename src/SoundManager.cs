using UnityEngine;

/// <summary>
/// Plays the gameplay music, the police siren and the countdown and button sounds. It outlives
/// scene loads, so the level screens and Gameplay1 share one instance.
/// </summary>
public class SoundManager : MonoBehaviour {

	public static SoundManager Instance;
	public AudioSource _gameplayaudiosource;
	public AudioSource _policeaudiosource;
	public AudioClip _threeclip, _twoclip, _oneclip, _goclip, _buttonclip;

	void Awake () {
		Instance = this;
		DontDestroyOnLoad (gameObject);
	}
	public void StartSecondGamePlaySound () {
		_gameplayaudiosource.Play ();
	}
	public void StopGamePlaySound () {
		_gameplayaudiosource.Stop ();
	}
	public void StartpoliceSound () {
		_policeaudiosource.Play ();
	}
	public void StoppoliceSound () {
		_policeaudiosource.Stop ();
	}
	public void threeSound () {
		_gameplayaudiosource.PlayOneShot (_threeclip);
	}
	public void twoSound () {
		_gameplayaudiosource.PlayOneShot (_twoclip);
	}
	public void oneSound () {
		_gameplayaudiosource.PlayOneShot (_oneclip);
	}
	public void goSound () {
		_gameplayaudiosource.PlayOneShot (_goclip);
	}
	public void ButtonSound () {
		_gameplayaudiosource.PlayOneShot (_buttonclip);
	}
}
