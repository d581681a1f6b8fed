/*
 * Toggles game sound. The button texture follows soundPlaying, and SoundClicked flips that flag,
 * sets volume to 1 or 0 and applies it to the AudioListener.
 */
using UnityEngine;

public class Settings : MonoBehaviour 
{ 
	
	public GUITexture _targetTexture;
	public Texture _soundON;
	public Texture _soundOFF;
	
	void Start()
	{
		if(StaticVariables.soundPlaying == false)
		{
			_targetTexture.texture = _soundOFF;
		}
		else
		{
		   _targetTexture.texture = _soundON;	
		}
	}
	
	public void SoundClicked()
	{
		if(StaticVariables.soundPlaying == false)
		{
			StaticVariables.soundPlaying = true;
			StaticVariables.volume=1;
			_targetTexture.texture = _soundON;
		}
		else
		{
			StaticVariables.soundPlaying = false;
			StaticVariables.volume=0;
			_targetTexture.texture = _soundOFF;
		}
		AudioListener.volume=StaticVariables.volume;
		
	}
	
	public void UnlockAllLevels()
	{
		// StaticVariables reads this key only when it builds unlockedLevels.
		PlayerPrefs.SetString("UnlockedLevels", "1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_");
	}
}
