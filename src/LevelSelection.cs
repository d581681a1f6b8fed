/*
 * Shows a two-page level picker for the current theme. Start draws the first page, and NextLevels
 * and PrevLevels swap pages by fading the six preview slots and toggling names, locks and arrow
 * buttons. Each page handler calls SetLocks first and then hides the locks that do not belong to
 * its page. CheckLevelUnlockStatus opens the loading scene only for an unlocked level.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour 
{
	public GUITexture[] _locks;
	public GUITexture[] _levelNames;
	public GUITexture[] _targetLevelsImages;
	
	public Texture[] _T1Images;
	public Texture[] _T2Images;
	public Texture[] _T3Images;
	
	public GUITexture _prev;
	public GUITexture _next;
	
	public GUIText[] _text;
	
	void Start() 
	{
		SetLocks();
		SetFontSize();
		
		PrevLevels();
		
		_prev.enabled = false;
		
		SetLevelImages();
	}
	
	void SetLevelImages()
	{
		// Themes other than 0, 1 and 2 leave the slot textures as they were.
		for(int i=0;i<6;i++)
		{
			if(StaticVariables.currentTheme==0)
			{
				_targetLevelsImages[i].texture = _T1Images[i];
			}
			if(StaticVariables.currentTheme==1)
			{
				_targetLevelsImages[i].texture = _T2Images[i];
			}
			if(StaticVariables.currentTheme==2)
			{
				_targetLevelsImages[i].texture = _T3Images[i];
			}
		}
	}
	
	void SetLocks()
	{
		for(int i=0;i<5;i++)
		{
			// A lock is hidden when unlockedLevels marks that level of the current theme with 1.
			if(StaticVariables.unlockedLevels[StaticVariables.currentTheme,i]==1)
			{
				_locks[i].enabled = false;
			}
			else
			{
				_locks[i].enabled = true;	
			}
		}
	}
	
	public static void CheckLevelUnlockStatus()
	{
		if(StaticVariables.unlockedLevels[StaticVariables.currentTheme,StaticVariables.levelNumber]==1)
		{
			Application.LoadLevel("LoadingScene");
		}
	}
	
	void SetFontSize()
	{
		for(int i=0;i<_text.Length;i++)
		{
			// Scales text with the screen: 800 pixels wide gives size 20.
			_text[i].fontSize = Screen.width/40;
		}
	}
	
	public void NextLevels()
	{
		for(int i=0;i<3;i++)
		{
			_levelNames[i].enabled = false;
			iTween.FadeTo(_targetLevelsImages[i].gameObject, iTween.Hash("alpha", 0.0f, "time", 0.5f, "easeType", iTween.EaseType.linear, "delay", i*0.1f));
		}
		
		SetLocks();
		
		for(int i=0;i<3;i++)
		{
			_locks[i].enabled = false;
		}
		
		// Preview 3 is disabled by PrevLevels, so the names for slots 3 and 4 are shown when
		// coming from the first page.
		if(_targetLevelsImages[3].enabled==false)
		{
			_levelNames[3].enabled = true;
			_levelNames[4].enabled = true;
		}
		
		for(int i=3;i<6;i++)
		{
			_targetLevelsImages[i].enabled = true;
			// Delays are 0.025, 0.125 and 0.225 s for slots 3, 4 and 5, so they start before the
			// first page finishes fading.
			iTween.FadeTo(_targetLevelsImages[i].gameObject, iTween.Hash("alpha", 1, "delay", 0.1f*i-0.275f));
		}
		
		
		_prev.enabled = true;
		_next.enabled = false;
	}
	
	public void PrevLevels()
	{
		for(int i=0;i<3;i++)
		{
			_levelNames[i].enabled = true;
			
			_targetLevelsImages[i].enabled = true;
			iTween.FadeTo(_targetLevelsImages[i].gameObject, iTween.Hash("alpha", 1, "delay", i*0.1f));
		}
		
		for(int i=3;i<6;i++)
		{
			iTween.FadeTo(_targetLevelsImages[i].gameObject, iTween.Hash("alpha", 0.0f, "time", 0.5f, "easeType", iTween.EaseType.linear, "delay", i*0.1f-0.3f));
		}
		
		_levelNames[3].enabled = false;
		_levelNames[4].enabled = false;
		
		_targetLevelsImages[3].enabled = false;
		_targetLevelsImages[4].enabled = false;
		_targetLevelsImages[5].enabled = false;
		
		SetLocks();
		
		_locks[3].enabled = false;
		_locks[4].enabled = false;
		
		_prev.enabled = false;
		_next.enabled = true;
	}
	
}
