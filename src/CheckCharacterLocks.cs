using UnityEngine;

/// <summary>
/// Reads the stored character count, setting it to 1 if it is missing, and hides the assigned locks
/// for characters 2 up to that count.
/// </summary>
public class CheckCharacterLocks : MonoBehaviour {

		public GameObject Lock2;
		public GameObject Lock3;
		public GameObject Lock4;


		// Use this for initialization
		void Start () {



		
			
			
			
			if (!PlayerPrefs.HasKey("TotalUnlockedCharacters")) {PlayerPrefs.SetInt("TotalUnlockedCharacters",1);}
		
		
		
			int totalunlokedchar;
		
			totalunlokedchar = PlayerPrefs.GetInt("TotalUnlockedCharacters");
		

			// Each count is matched exactly. For example, 3 hides Lock2 and Lock3, while 1, or any
			// value above 4, leaves all three locks showing.
			if ( totalunlokedchar == 2) 
			{
				Lock2.SetActive(false);
			}

			if ( totalunlokedchar == 3) 
			{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
			}

			if ( totalunlokedchar == 4) 
			{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
			}
			
			

			
		}
		
		// Update is called once per frame
		void Update () {
			
			
		}
		
		
	}
