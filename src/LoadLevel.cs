/*
 * Waits two seconds, then each frame picks a scene and loads it once it has fully streamed. That
 * scene is the chosen level if the menu has loaded and the level is unlocked, the level list if
 * the level is locked, or the menu otherwise.
 */
using UnityEngine;

public class LoadLevel : MonoBehaviour 
{
	private string _themeName;
	
	private string _loadLevelName;
	
	/// <summary>
	/// Static, so it is shared by every instance; OnEnable and Start reset it.
	/// </summary>
	static bool load;
	
	void OnEnable()
	{
		load=false;
	}
	
	void Start() 
	{
		if(StaticVariables.currentTheme==0)
		{
			_themeName = "Theme1_Level";
		}
		if(StaticVariables.currentTheme==1)
		{
			_themeName = "Theme2_Level";
		}
		if(StaticVariables.currentTheme==2)
		{
			_themeName = "Theme3_Level";
		}
		
		load = false;
		Invoke("After", 2.0f);
	}
	
	void After()
	{
		Debug.Log("LevelName" +_loadLevelName);
		load = true;
	}
	
	void Update() 
	{
		if(load==true)
		{
			if(StaticVariables.menuLoaded==true)
			{
				if(StaticVariables.unlockedLevels[StaticVariables.currentTheme,StaticVariables.levelNumber]==1)
				{
					// Level numbers start at 0, so theme 1, level 0 gives Theme2_Level1.
					_loadLevelName = _themeName + (StaticVariables.levelNumber+1);
					// Saved as the 3D level buttons number it, for RETRY: "Theme2_Level1" is 6.
					PlayerPrefs.SetInt("CurrentLevel", StaticVariables.currentTheme*5 + StaticVariables.levelNumber + 1);
				}
				else 
				{
					_loadLevelName = "LevelSelection";
				}
			}
			else 
			{
				_loadLevelName = "Menu";
			}
			
			if(Application.GetStreamProgressForLevel(_loadLevelName) == 1.0f)
			{
				Application.LoadLevel(_loadLevelName);	
			}
		}
		
	}
	
	void LoadLevelAfter()
	{
	}
}
