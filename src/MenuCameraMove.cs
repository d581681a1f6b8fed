/*
 * Runs the main menu. Start switches the shared audio source to the menu clip, marks the menu as
 * loaded for LoadLevel and applies the stored volume. Any touch or click stops this object's
 * tweens and slides the five buttons to their resting heights. PlayClicked fades the camera out
 * and opens the theme scene.
 */
using UnityEngine;

public class MenuCameraMove : MonoBehaviour 
{
	public bool lookAtPlayer;
	public bool forMobile;
	
	public GameObject _play;
	public GameObject _setting;
	public GameObject _moreGames;
	public GameObject _character;
	public GameObject _bikes;
	
	private float _insertX;
	private float _insertY;
	
	static string clickedGUI;
	public AudioClip _menuSound;
	
	
	// Use this for initialization
	void Start () 
	{
		
		GameObject.Find("AudioSource").SendMessage("ChangeSound", _menuSound);
		
		lookAtPlayer=true;
		StaticVariables.menuLoaded = true;
		AudioListener.volume=StaticVariables.volume;
		
		// Overrides the inspector value, so Update takes the touch branch.
		forMobile = true;
	}
	
	void OnCompleteTween()
	{
		// Delays of 0.4 to 0.9 s make the buttons arrive one after another.
		iTween.MoveTo(_play, iTween.Hash("y", 0.09f, "time", 0.6, "delay", 0.4, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(_character, iTween.Hash("y", 0.22f, "time", 0.6,"delay", 0.6, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(_bikes, iTween.Hash("y", 0.27f, "time", 0.6,"delay", 0.7, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(_setting, iTween.Hash("y", 0.22f, "time", 0.6, "delay", 0.8,  "easetype", iTween.EaseType.linear));
		iTween.MoveTo(_moreGames, iTween.Hash("y", -0.02f, "time", 0.6, "delay", 0.9, "easetype", iTween.EaseType.linear));
		Invoke("After", 5.0f);
	}
	
	/// <summary>
	/// After and After1 reschedule each other, so the pair fires in a six-second cycle.
	/// </summary>
	void After()
	{
		Invoke("After1", 1.0f);
	}
	
	void After1()
	{
		Invoke("After", 5.0f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(forMobile)
		{
			Touch[] touches = Input.touches;
		
			foreach(Touch t in touches)
			{
				if(t.phase == TouchPhase.Began)
				{
					
					iTween.Stop(gameObject);
					OnCompleteTween();
					
				}	
			}
		}
		else {
			
			
			if(Input.GetMouseButtonDown(0))
			{
				
				iTween.Stop(gameObject);
				OnCompleteTween();
				
			}
		}
	}
	
	public  void PlayClicked()
	{
		iTween.CameraFadeAdd();
		iTween.CameraFadeTo(iTween.Hash("amount", 1));
		iTween.MoveTo(_play, iTween.Hash("x", -0.775f, "time", 1, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(_setting, iTween.Hash("y", 0.22f, "time", 1, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(_moreGames, iTween.Hash("y", -0.02f,  "time", 1, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(_character, iTween.Hash("y", 0.22f, "time", 1, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(_bikes, iTween.Hash("y", 0.27f,  "time", 1, "easetype", iTween.EaseType.linear));
		// The scene loads after 0.5 s, before the one-second tweens end.
		Invoke("ThemeSelection",0.5f);
	}
	
	
	void ThemeSelection()
	{
		Application.LoadLevel("ThemeSelection");
	}
}
