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
	public static int[,] unlockedLevels;
	
	public static bool menuLoaded;
	
	// stuff for In-Game transactions
	public static int coinCount;
	public static int coinTempCount; //added for collecting coins sperately in temporary level
	public static int bikeNumber;
	public static int characterNumber;
	
	public static float gameTime;
	public static float tempGameTime;  
	
	public static int[] unlockedBikes;
	public static int[] unlockedCharacters;
	
	public static bool soundPlaying;
	
	public static int[] bikesCost;
	public static int[] charCost;
	
	public static int zombieCount;
	public static bool checkPointCrossed;
	
	public static int[,] bestTime;
	
	/// <summary>
	/// Copied straight into AudioListener.volume; Settings only writes 0 or 1.
	/// </summary>
	public static int volume;
}
