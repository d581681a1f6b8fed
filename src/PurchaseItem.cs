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
			}
			else
			{
				StaticVariables.unlockedCharacters[itemNumber] = 1;
			}
		}
	}
}
