using UnityEngine;

/// <summary>
/// Global state shared across scenes; the arrays must be filled before any menu screen reads them.
/// </summary>
public class StaticVariables 
{
	public static int levelNumber = 0;
	
	public static string ThemeName = string.Empty;
	public static int currentTheme = 0;
	
	/// <summary>
	/// Indexed as [theme, level]; 1 means unlocked.
	/// </summary>
	public static int[,] unlockedLevels = LoadUnlockedLevels();
	
	public static bool menuLoaded;
	
	// stuff for In-Game transactions
	public static int coinCount;
	public static int coinTempCount; //added for collecting coins sperately in temporary level
	public static int bikeNumber;
	public static int characterNumber;
	
	public static float gameTime;
	public static float tempGameTime;  
	
	/// <summary>
	/// The first item, and each that PurchaseItem saved bought.
	/// </summary>
	public static int[] unlockedBikes = LoadUnlocked("UnlockedBikes", 5);
	public static int[] unlockedCharacters = LoadUnlocked("UnlockedCharacters", 5);
	
	public static bool soundPlaying;
	
	public static int[] bikesCost = {0, 5000, 10000, 15000, 20000};
	public static int[] charCost = {0, 3000, 6000, 9000, 12000};
	
	public static int zombieCount;
	public static bool checkPointCrossed;
	
	public static int[,] bestTime = new int[3,5];
	
	/// <summary>
	/// Copied straight into AudioListener.volume; Settings only writes 0 or 1.
	/// </summary>
	public static int volume;
	
	/// <summary>
	/// The first level of each theme, and each level that the saved "UnlockedLevels" string marks
	/// "1_", theme after theme.
	/// </summary>
	public static int[,] LoadUnlockedLevels()
	{
		int[,] levels = new int[3,5];
		int[] saved = LoadUnlocked("UnlockedLevels", 15);
		for(int i=0;i<15;i++)
		{
			if(i%5==0 || saved[i]==1)
			{
				levels[i/5,i%5] = 1;
			}
		}
		return levels;
	}
	
	/// <summary>
	/// The first of count items, and each that the "1_"/"0_" string saved under key marks "1_".
	/// </summary>
	public static int[] LoadUnlocked(string key, int count)
	{
		int[] items = new int[count];
		string[] saved = PlayerPrefs.GetString(key).Split('_');
		for(int i=0;i<count;i++)
		{
			if(i==0 || (i<saved.Length && saved[i]=="1"))
			{
				items[i] = 1;
			}
		}
		return items;
	}
}
