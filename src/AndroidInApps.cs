/*
 * Sets up in-app billing through the Prime31 GoogleIAB plugin, attaches handlers for its purchase
 * and inventory events, and asks which of four product IDs the player owns. A completed purchase
 * and an inventory result are handled the same way: each product ID is turned into fixed
 * PlayerPrefs values (NoAdsDone, TotalUnlockedLevels, TotalUnlockedBikes,
 * TotalUnlockedCharacters). GameConfigs and the lock-check scripts read those values.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class AndroidInApps : MonoBehaviour {


	
	/// <summary>
	/// Static handle to this component. It is assigned in Start and stays null until Start runs.
	/// </summary>
	public static AndroidInApps obj;
	// Use this for initialization
	void  Start (){
		
		obj = this;
		string key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
		
		GoogleIAB.init( key );
		
		// Listens to all the events.
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;

		
		// The inventory query is sent after the handlers are attached, so its result reaches
		// queryInventorySucceededEvent. This means owned products are reapplied on every start.
		string[] skus = new string[]{"com.pelleno.ghost.bike.ride.noads","com.pelleno.ghost.bike.ride.unlocklevels","com.pelleno.ghost.bike.ride.unlockallbikes","com.pelleno.ghost.bike.ride.unlockall"};
		GoogleIAB.queryInventory( skus );
		
				
		
	}
	
	
	
	void purchaseSucceededEvent( GooglePurchase purchase ){

		// Each product ID has its own independent if, and an ID that matches none of them changes
		// nothing.
		if (purchase.productId == "com.pelleno.ghost.bike.ride.noads")
		{
			PlayerPrefs.SetInt("NoAdsDone",1);
		}

		if (purchase.productId == "com.pelleno.ghost.bike.ride.unlocklevels")
		{
			PlayerPrefs.SetInt("TotalUnlockedLevels",15);
		}

		if (purchase.productId == "com.pelleno.ghost.bike.ride.unlockallbikes")
		{
			PlayerPrefs.SetInt("TotalUnlockedBikes",5);
			PlayerPrefs.SetInt("TotalUnlockedCharacters",4);
		}

		// The full bundle sets the same counts as the level product and the bike product together;
		// it does not touch NoAdsDone.
		if (purchase.productId == "com.pelleno.ghost.bike.ride.unlockall")
		{
			PlayerPrefs.SetInt("TotalUnlockedLevels",15);
			PlayerPrefs.SetInt("TotalUnlockedBikes",5);
			PlayerPrefs.SetInt("TotalUnlockedCharacters",4);
		}
	}
	
	
	void purchaseFailedEvent( string error, int errorCode ){

		
		// After a failed purchase, ownership is queried again. A product that is already owned
		// still gets its values through the inventory handler.
		string[] skus = new string[]{"com.pelleno.ghost.bike.ride.noads","com.pelleno.ghost.bike.ride.unlocklevels","com.pelleno.ghost.bike.ride.unlockallbikes","com.pelleno.ghost.bike.ride.unlockall"};
		GoogleIAB.queryInventory( skus );


	}
	
	
	void queryInventoryFailedEvent( string error )
	{

	}
	
	
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		


		// Every owned purchase writes fixed values, so applying them again on each query leaves
		// the same result.
		foreach (GooglePurchase pur in purchases)
		{
			if (pur.productId == "com.pelleno.ghost.bike.ride.noads")
			{
				PlayerPrefs.SetInt("NoAdsDone",1);
			}
			
			if (pur.productId == "com.pelleno.ghost.bike.ride.unlocklevels")
			{
				PlayerPrefs.SetInt("TotalUnlockedLevels",15);
			}
			
			if (pur.productId == "com.pelleno.ghost.bike.ride.unlockallbikes")
			{
				PlayerPrefs.SetInt("TotalUnlockedBikes",5);
				PlayerPrefs.SetInt("TotalUnlockedCharacters",4);
			}
			
			if (pur.productId == "com.pelleno.ghost.bike.ride.unlockall")
			{
				PlayerPrefs.SetInt("TotalUnlockedLevels",15);
				PlayerPrefs.SetInt("TotalUnlockedBikes",5);
				PlayerPrefs.SetInt("TotalUnlockedCharacters",4);
			}
		}

	}
}
