using UnityEngine;

public class Menu : MonoBehaviour {

	/// <summary>
	/// The level the player chose, as the level buttons save it; 1 when none was picked.
	/// </summary>
	public static int Levelnumber
	{
		get { return PlayerPrefs.GetInt("CurrentLevel",1); }
	}
}
