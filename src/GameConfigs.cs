/*
 * Persistent boot object. It survives scene loads, requests an AdMob interstitial after 0.1 s
 * unless NoAdsDone is 1, then loads Menu after 0.4 s. Other scripts reach ShowAd through the
 * static mee.
 */
using UnityEngine;

public class GameConfigs : MonoBehaviour {

	public static GameConfigs mee=null;


	public static bool LoadedNextScene;
	bool needMenuAd;

	void Awake()
	{
		mee=this;
		DontDestroyOnLoad (this.gameObject);
	}
	// Use this for initialization
	void Start () {

		Invoke ("RequestAdmob",0.1f);
		Invoke ("LoadMenu",0.4f);


		if (!PlayerPrefs.HasKey("isFirstTimeLaunched")) {PlayerPrefs.SetInt("isFirstTimeLaunched",1);}
	



	}
	

	public void ShowMoreGames()
	{
	
	
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Pelleno+Software+Solutions");
	}



	void LoadMenu()
	{
		Application.LoadLevel ("Menu");

	}



	void RequestAdmob()
	{

		if (PlayerPrefs.GetInt ("NoAdsDone") != 1)

			Prime31.AdMobAndroid.requestInterstital ("ca-app-pub-0000000000000000/0000000000");
	}
	
	public void ShowAd()
	{


		if (PlayerPrefs.GetInt ("NoAdsDone") != 1 && PlayerPrefs.GetInt ("isFirstTimeLaunched") != 1) {

						if (Prime31.AdMobAndroid.isInterstitalReady ()) {

								Prime31.AdMobAndroid.displayInterstital ();
								Invoke ("RequestAdmob", 240.0f);
		
						} else {
								UnityEngine.Advertisements.Advertisement.Show (null, null);

						}
				}

		// This is written after the check. On a fresh install the first ShowAd call shows nothing,
		// and later calls show an ad unless NoAdsDone is set.
		PlayerPrefs.SetInt ("isFirstTimeLaunched",2);

	}
	

	
	
}
