using UnityEngine;

/// <summary>
/// On the "AudioSource" object: plays the music MenuCameraMove hands it.
/// </summary>
public class MenuSound : MonoBehaviour {

	/// <summary>
	/// A clip already playing goes on as it is.
	/// </summary>
	void ChangeSound(AudioClip _clip)
	{
		if(audio.clip == _clip && audio.isPlaying)
		{
			return;
		}
		audio.clip = _clip;
		audio.Play();
	}
}
