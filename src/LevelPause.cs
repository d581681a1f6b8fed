/*
 * Animates a pause panel each time it reappears. OnDisable records the current height of the four
 * buttons and drops them below view. The next OnEnable slides them back to those heights in 0.3 s
 * and fades the background in from transparent. Every tween ignores the time scale, so it still
 * runs while the game is paused.
 */
using UnityEngine;

public class LevelPause: MonoBehaviour 
{
	public GameObject _home;
	public GameObject _replay;
	public GameObject _moregames;
	public GameObject _sound;
	public GameObject _BG;
	
	private float _homeY;
	private float _replayY;
	private float _moreGamesY;
	private float _soundY;
	
	private float tempAlpha;
	
	/// <summary>
	/// False until the first OnEnable, which only sets it, because no heights have been recorded by
	/// OnDisable yet.
	/// </summary>
	private bool firstTime;
	
	private void OnEnable()
	{
		if(firstTime==true)
		{
			iTween.MoveTo(_home.gameObject, iTween.Hash("y", _homeY, "easeType", iTween.EaseType.linear, "ignoretimescale", true, "time", 0.3f));
			iTween.MoveTo(_replay.gameObject, iTween.Hash("y", _replayY, "easeType", iTween.EaseType.linear, "ignoretimescale", true, "time", 0.30f));
			iTween.MoveTo(_moregames.gameObject, iTween.Hash("y", _moreGamesY, "easeType", iTween.EaseType.linear, "ignoretimescale", true,"time", 0.30f));
			iTween.MoveTo(_sound.gameObject, iTween.Hash("y", _soundY, "easeType", iTween.EaseType.linear, "ignoretimescale", true,"time", 0.30f));
			iTween.FadeFrom(_BG.gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "ignoretimescale", true));
		}
		else 
		{
			firstTime=true;
		}
	}

	private void OnDisable()
	{
		_homeY = _home.transform.position.y;
		_moreGamesY = _moregames.transform.position.y;
		_replayY = _replay.transform.position.y;
		_soundY = _sound.transform.position.y;
			
		_home.transform.position = new Vector3(_home.transform.position.x, -1.0f, _home.transform.position.z);
		_moregames.transform.position = new Vector3(_moregames.transform.position.x, -1.0f, _moregames.transform.position.z);
		_replay.transform.position = new Vector3(_replay.transform.position.x, -1.0f, _replay.transform.position.z);
		// The sound button drops only to -0.1, while the other three go to -1.
		_sound.transform.position = new Vector3(_sound.transform.position.x, -0.1f, _sound.transform.position.z);
	}
}
