/*
 * Shows an ad through GameConfigs.mee 1.1 seconds after the scene starts.
 */
using UnityEngine;

public class menuAd : MonoBehaviour {
	void Start () {
	
		Invoke ("adddelay", 1.1f);

	}

	void adddelay(){
		GameConfigs.mee.ShowAd ();
	}

}
