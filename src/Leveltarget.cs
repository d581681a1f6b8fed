using UnityEngine;

/// <summary>
/// The level's score and target time, set in the scene; the clock starts with the level.
/// </summary>
public class Leveltarget : MonoBehaviour {

	public static int Scoretoassign;
	public static int Timetoassign;
	/// <summary>
	/// Seconds taken so far, rounded: the run is within the target time while Timetoassign is at
	/// least this.
	/// </summary>
	public static int roundedRestSeconds;
	/// <summary>
	/// Set by Gamewin when a level is left.
	/// </summary>
	public static bool isreset;

	public int levelScore;
	public int targetTime;

	float startTime;

	void Start () {
		Scoretoassign = levelScore;
		Timetoassign = targetTime;
		startTime = Time.time;
	}

	void Update () {
		roundedRestSeconds = Mathf.RoundToInt(Time.time - startTime);
	}
}
