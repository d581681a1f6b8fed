/*
 * Hides the level locks Lock2 up to LockN for the stored level count N, which is set to 1 if
 * missing.
 */
using UnityEngine;

public class CheckLevelLocks : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		if (!PlayerPrefs.HasKey("TotalUnlockedLevels")) {PlayerPrefs.SetInt("TotalUnlockedLevels",1);}



		
		int totalunlokedlevels;
		
		totalunlokedlevels = PlayerPrefs.GetInt("TotalUnlockedLevels");
		
		for (int i = 2;i <= totalunlokedlevels; i++) 
		{
			// Counts above 15 hide nothing.
			if (totalunlokedlevels <= 15)
			{
			GameObject lck;
			
			// Each LockI must exist and be active in the scene; otherwise Find returns null and
			// SetActive throws.
			lck = GameObject.Find("Lock"+i);
			lck.SetActive(false);
			}
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
