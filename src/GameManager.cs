using UnityEngine;

/// <summary>
/// Runs a level's phases: playing, paused and ended.
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager _manager;

	public Motorcycle_Controller _motorCycle;

	/// <summary>
	/// The follow camera's nearest and farthest distance.
	/// </summary>
	public float MinCamDis = 5.0f;
	public float MaxCamDis = 8.0f;

	/// <summary>
	/// The object holding LevelPause.
	/// </summary>
	public GameObject _pauseScreen;
	/// <summary>
	/// Holds the Retry and Home buttons.
	/// </summary>
	public GameObject _gameOverScreen;
	/// <summary>
	/// The sound button's Settings, which toggles the sound and its icon.
	/// </summary>
	public Settings _sound;

	GameStates _state;

	void Awake () {
		_manager = this;
	}

	void Start () {
		_state = GameStates.GameStarted;
		Time.timeScale = 1;
		// LevelPause's first enable only arms it; hiding it parks its buttons.
		_pauseScreen.SetActive(false);
	}

	/// <summary>
	/// The level is going: time starts again, whether or not it was paused.
	/// </summary>
	void OnDisable () {
		Time.timeScale = 1;
	}

	/// <summary>
	/// Pauses or resumes; after the game has ended it does nothing.
	/// </summary>
	public void OnPauseClick()
	{
		if(_state == GameStates.GameStarted)
		{
			_state = GameStates.GamePaused;
			Time.timeScale = 0;
			_pauseScreen.SetActive(true);
		}
		else if(_state == GameStates.GamePaused)
		{
			_state = GameStates.GameStarted;
			Time.timeScale = 1;
			_pauseScreen.SetActive(false);
		}
	}

	public void OnSoundClick()
	{
		_sound.SoundClicked();
	}

	public void GameOver()
	{
		_state = GameStates.GameEnd;
		_gameOverScreen.SetActive(true);
		CameraShake.shake = 2;
	}
}
