using UnityEngine;

/// <summary>
/// Buys a turntable item with the saved coins; RotateObjectByUser shows the result.
/// </summary>
public class PurchaseItem : MonoBehaviour {

	/// <summary>
	/// Unlocks the item only when the coins cover its price; otherwise nothing changes.
	/// </summary>
	public void BuyItem(int itemNumber, bool bike)
	{
		int totalCoins = PlayerPrefs.GetInt(gameEnum.Earnedcash);
		int cost;
		if(bike)
		{
			cost = StaticVariables.bikesCost[itemNumber];
		}
		else
		{
			cost = StaticVariables.charCost[itemNumber];
		}

		if(totalCoins >= cost)
		{
			PlayerPrefs.SetInt(gameEnum.Earnedcash, totalCoins - cost);
			if(bike)
			{
				StaticVariables.unlockedBikes[itemNumber] = 1;
				SaveUnlocked("UnlockedBikes", StaticVariables.unlockedBikes);
			}
			else
			{
				StaticVariables.unlockedCharacters[itemNumber] = 1;
				SaveUnlocked("UnlockedCharacters", StaticVariables.unlockedCharacters);
			}
		}
	}

	/// <summary>
	/// Saved as Settings saves the levels, "1_" for each unlocked item and "0_" for each locked one,
	/// for StaticVariables to read at the next start.
	/// </summary>
	void SaveUnlocked(string key, int[] items)
	{
		string saved = string.Empty;
		foreach(int item in items)
		{
			saved += item + "_";
		}
		PlayerPrefs.SetString(key, saved);
	}
}
