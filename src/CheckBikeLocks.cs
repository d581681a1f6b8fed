/*
 * Hides the scene objects named Lock2 up to LockN, where N is the stored bike count. If no count
 * is stored, it is set to 1 and nothing is hidden.
 */
using UnityEngine;

public class CheckBikeLocks : MonoBehaviour {



	// Use this for initialization
	void Start () {



		if (!PlayerPrefs.HasKey("TotalUnlockedBikes")) {PlayerPrefs.SetInt("TotalUnlockedBikes",1);}

		int totalunlokedbikes;

		totalunlokedbikes = PlayerPrefs.GetInt("TotalUnlockedBikes");

		for (int i = 2;i <= totalunlokedbikes; i++) 
		{
			// This tests the total, not i. A count of 6 or more therefore hides no lock at all.
			if (totalunlokedbikes <= 5)
			{
				GameObject lck;

				lck = GameObject.Find("Lock"+i);
				lck.SetActive(false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	

	}


}
