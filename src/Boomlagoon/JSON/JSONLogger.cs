using Boomlagoon.JSON;

namespace Boomlagoon.JSON
{
	/// <summary>
	/// Logger class used by the JSON parser
	/// </summary>
	internal static class JSONLogger
	{
		
		/// <summary>
		/// Logging method
		/// </summary>
		public static void Log(string str)
		{
			// Sends parser output through Unity's Debug log so it shows in the console.
			UnityEngine.Debug.Log(str);
		}

		/// <summary>
		/// Error logging method
		/// </summary>
		public static void Error(string str)
		{
			UnityEngine.Debug.LogError(str);
		}
	}
}
