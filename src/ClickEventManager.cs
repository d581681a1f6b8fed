/*
 * Routes each left-button press to the GUI element under it and dispatches on that element's
 * GameObject name to scene loads, level and theme selection, store and bike browsing, and pause
 * and sound toggles. CheckGUIClick is static, so its handlers reach other components through
 * Camera.main, GameObject.Find, static singletons and static fields such as
 * StaticVariables.levelNumber. On start it also hides the no-ads button in the store scene once
 * that purchase is recorded.
 */
using UnityEngine;
using System.Collections.Generic;

public class ClickEventManager : MonoBehaviour {
	
	/// <summary>
	/// Matching is exact and case-sensitive on the GameObject name, so renaming a GUI object
	/// unbinds its button; an unmatched name does nothing beyond the log line.
	/// </summary>
	public static void CheckGUIClick(string clickedGUI)
	{
		if(clickedGUI == null)
			return;
		
		Debug.Log(clickedGUI);
		switch(clickedGUI)
		{
		case "PLAY" :			
			// The main camera must carry MenuCameraMove; otherwise GetComponent returns null and
			// the call throws.
			MenuCameraMove menuCameraMove = Camera.main.gameObject.GetComponent<MenuCameraMove>();
			menuCameraMove.PlayClicked();
			break;
			
		case "MORE GAMES" :	
			GameConfigs.mee.ShowMoreGames();
			break;
			
		case "CHARACTER" :
			Application.LoadLevel("CharacterSelection");
			break;
			
		case "BIKES" :
			Application.LoadLevel("BikeSelection");
			break;
			
		case "SETTINGS" :
			Application.LoadLevel("Settings");
			break;			
			
		case "HOME" :	
			// Reset before the load, so the flag is already false when the Menu scene starts.
			StaticVariables.menuLoaded = false;
			Application.LoadLevel("Menu");
			break;
			
		case "PLAYOUT" :	
			Application.LoadLevel("ThemeSelection");
			break;
			
			
		// Level1 to Level5 store a zero-based index (Level3 gives 2) before the unlock check,
		// which takes no argument and so works from this shared value.
		case "Level1" :	
			StaticVariables.levelNumber = 0;
			LevelSelection.CheckLevelUnlockStatus();				
			break;

		case "Level2" :
			StaticVariables.levelNumber = 1;
			LevelSelection.CheckLevelUnlockStatus();				
			break;

		case "Level3" :			
			StaticVariables.levelNumber = 2;
			LevelSelection.CheckLevelUnlockStatus();				
			break;

		case "Level4" :
			StaticVariables.levelNumber = 3;
			LevelSelection.CheckLevelUnlockStatus();				
			break;
			
		case "Level5" :	
			StaticVariables.levelNumber = 4;
			LevelSelection.CheckLevelUnlockStatus();						
			break;
			
		case "THEME" :			
			Application.LoadLevel("LevelSelection");
			break;
			
		case "NEXT" :	
			// The variable declared here is reused by BACK, because all switch sections share one
			// scope; both cases need WorldThemeSelction on the main camera.
			WorldThemeSelction worldThemeSelction = Camera.main.gameObject.GetComponent<WorldThemeSelction>();
			worldThemeSelction.ChangeToNext();		
			worldThemeSelction = null;
			break;
			
		case "BACK" :	
			worldThemeSelction = Camera.main.gameObject.GetComponent<WorldThemeSelction>();
			worldThemeSelction.ChangeToBack();				
			worldThemeSelction = null;
			break;
						
			
		case "NEXT_LEV" :	
			// Needs an active object named exactly LevelSelction, since Find returns null
			// otherwise, and SendMessage expects it to have a matching method.
			GameObject.Find("LevelSelction").SendMessage("NextLevels");
			break;
			
			
		case "PRE_LEV" :	
			GameObject.Find("LevelSelction").SendMessage("PrevLevels");
			break;
			
		case "NEXT LEVEL" :	
			// Advances the shared level index by one, then loads LoadingScene, a different scene
			// from the Loading one that RETRY uses.
			StaticVariables.levelNumber++;
			Application.LoadLevel("LoadingScene");			
			break;
			
		case "NEXT_ITEM" :	
			// Bike browsing, selection and buying all act on the static RotateObjectByUser
			// instance.
			RotateObjectByUser._rotatingObj.NextBike();			
			break;	
			
		case "SELECT" :	
			RotateObjectByUser._rotatingObj.Selected();			
			break;	


		case "PREV_ITEM" :	
			RotateObjectByUser._rotatingObj.PrevBike();					
			break;	

			
		case "RETRY" :
			// Maps the saved 1-based level n to a scene: theme = (n-1)/5+1, level = (n-1)%5+1, so
			// 7 gives Theme2_Level2 and 11 gives Theme3_Level1; with no saved key n is 1.
			int levelNumber = PlayerPrefs.GetInt("CurrentLevel",1);
			
			// Each case writes the same number back, which stores 1 when the key was absent;
			// values outside 1 to 15 match no case and nothing loads.
			switch (levelNumber)
			{
			case 1:
				PlayerPrefs.SetInt("CurrentLevel",1);
				// Levelname is set before the scene load, so the target name is already in place
				// when Loading starts.
				Loading.Levelname = "Theme1_Level1";
				Application.LoadLevel("Loading");
				break;
				
			case 2:
				PlayerPrefs.SetInt("CurrentLevel",2);
				Loading.Levelname = "Theme1_Level2";
				Application.LoadLevel("Loading");
				break;

			case 3:
				PlayerPrefs.SetInt("CurrentLevel",3);
				Loading.Levelname = "Theme1_Level3";
				Application.LoadLevel("Loading");
				break;

			case 4:
				 PlayerPrefs.SetInt("CurrentLevel",4);
				Loading.Levelname = "Theme1_Level4";
				Application.LoadLevel("Loading");
				break;

			case 5:
				 PlayerPrefs.SetInt("CurrentLevel",5);
				Loading.Levelname = "Theme1_Level5";
				Application.LoadLevel("Loading");
				break;

			case 6:
				 PlayerPrefs.SetInt("CurrentLevel",6);
				Loading.Levelname = "Theme2_Level1";
				Application.LoadLevel("Loading");
				break;
				
			case 7:
				 PlayerPrefs.SetInt("CurrentLevel",7);
				Loading.Levelname = "Theme2_Level2";
				Application.LoadLevel("Loading");
				break;

			case 8:
				 PlayerPrefs.SetInt("CurrentLevel",8);
				Loading.Levelname = "Theme2_Level3";
				Application.LoadLevel("Loading");
				break;

			case 9:
				 PlayerPrefs.SetInt("CurrentLevel",9);
				Loading.Levelname = "Theme2_Level4";
				Application.LoadLevel("Loading");
				break;

			case 10:
				 PlayerPrefs.SetInt("CurrentLevel",10);
				Loading.Levelname = "Theme2_Level5";
				Application.LoadLevel("Loading");
				break;

			case 11:
				 PlayerPrefs.SetInt("CurrentLevel",11);
				Loading.Levelname = "Theme3_Level1";
				Application.LoadLevel("Loading");
				break;
				
			case 12:
				 PlayerPrefs.SetInt("CurrentLevel",12);
				Loading.Levelname = "Theme3_Level2";
				Application.LoadLevel("Loading");
				break;

			case 13:
				PlayerPrefs.SetInt("CurrentLevel",13);
				Loading.Levelname = "Theme3_Level3";
				Application.LoadLevel("Loading");
				break;

			case 14:
				PlayerPrefs.SetInt("CurrentLevel",14);
				Loading.Levelname = "Theme3_Level4";
				Application.LoadLevel("Loading");
				break;

			case 15:
				PlayerPrefs.SetInt("CurrentLevel",15);
				Loading.Levelname = "Theme3_Level5";
				Application.LoadLevel("Loading");
				break;

			}
			
			break;
			
		case "PAUSE" :	
			// PAUSE and SOUND go to the static GameManager instance, which must exist in the
			// current scene.
			GameManager._manager.OnPauseClick();		
			break;
			
		case "SOUND" :	
			GameManager._manager.OnSoundClick();		
			break;



		case "BUY BOTTON" :	
			RotateObjectByUser._rotatingObj.Buy();
			break;
			
		case "SETTINGSSOUND" :

			GameObject settingsScreen = GameObject.Find("Settings");		
			settingsScreen.SendMessage("SoundClicked");

			break;
		case "LEVELBACK" :

			Application.LoadLevel("ThemeSelection");	
		
			break;
			
		case "NEXT_STOREITEM" :	
			Camera.main.gameObject.SendMessage("OnNextClick");		
			break;
			
			
		case "PREV_STOREITEM" :	
			Camera.main.gameObject.SendMessage("OnPrevClick");		
			break;
			
		case "GETCOINS" :
			Application.LoadLevel("PurchaseStore");		
				break;
			
		case "WHATSAPP" :
			break;
							
		case "FACEBOOK" :
			break;
			
		case "TWITTER" :
			break;
		
		case "FMESSANGER" :
			break;						
		
		case "BUY0" : //NOADS
	
				print("in ...NOADS");
					
				break;
				
				case "BUY1" :

					Debug.Log("in unlock bikes");

					break;

				case "BUY2" :

					Debug.Log("in unlock levels and bikes");

					break;

				case "BUY3" :

				Debug.Log("in Restore");

					break;
			
		}
		
		
	}
	void Start(){
		checkLocks();
	}
	/// <summary>
	/// A press (a touch gives one too on the device) goes to the GUI element under it.
	/// </summary>
	void Update(){
		if(Input.GetMouseButtonDown(0)){
			// HitTest needs a GUILayer on the main camera and returns null on a miss, which
			// CheckGUIClick ignores.
			GUIElement hit = Camera.main.GetComponent<GUILayer>().HitTest(Input.mousePosition);
			CheckGUIClick(hit == null ? null : hit.name);
		}
	}
	void checkLocks(){

		// Only in the PurchaseStore scene: BUY0 is hidden once no-ads is bought (NoAdsDone 1).
		if(Application.loadedLevelName == "PurchaseStore"){
				print("++++++++++++++++++++++++++++++");
				if(PlayerPrefs.GetInt("NoAdsDone")==1){

					// GameObject.Find skips inactive objects, so BUY0 must be active in the scene
					// for this lookup to find it.
					GameObject.Find("BUY0").gameObject.SetActive(false);
				}
		}

	}

	bool mgamesclicked;
	bool onTimeclick;
	static Dictionary<string, int> bn;
	void purchaseFailedEvent(string error, int errorcode){
		onTimeclick = false;
	string[] msg = new string[]{
			"com.norvatec.deathbikeracing3d.minipacks", 	
			"com.norvatec.deathbikeracing3d.boosterpack", 	
			"com.norvatec.deathbikeracing3d.propack", 	
			"com.norvatec.deathbikeracing3d.superpack", 	
			"com.norvatec.deathbikeracing3d.megapack", 	
			"com.norvatec.deathbikeracing3d.ultrapack",  		 	
		};
	}
	void queryInventoryFailedEvent(string error){
	}
}
