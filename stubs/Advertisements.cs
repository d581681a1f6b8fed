// Stand-in for Unity Ads (UnityEngine.Advertisements): prints what it would show.
namespace UnityEngine.Advertisements
{
	public class ShowOptions { }

	public static class Advertisement
	{
		public static bool isSupported => true;
		public static bool isInitialized { get; private set; }

		public static void Initialize(string appId, bool testMode)
		{
			Debug.Log("Unity Ads Initialize " + appId + " testMode " + testMode);
			isInitialized = true;
		}

		/// <summary>
		/// Only logs and ignores zone and options; Unity Ads displays an ad.
		/// </summary>
		public static void Show(string zoneId, ShowOptions options) => Debug.Log("Unity Ads shown");

		internal static void Reset() => isInitialized = false;
	}
}
