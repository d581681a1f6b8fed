using UnityEngine;

/// <summary>
/// PlayerPrefs keys.
/// </summary>
public class gameEnum {

	/// <summary>
	/// The coin total: cash won in the levels is what the turntable spends.
	/// </summary>
	public const string Earnedcash = "TotalCoins";
}
