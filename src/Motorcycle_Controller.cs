using UnityEngine;

/// <summary>
/// On the bike: its speed, and the flips of this run.
/// </summary>
public class Motorcycle_Controller : MonoBehaviour {

	/// <summary>
	/// Whole turns about the bike's roll, in either direction.
	/// </summary>
	public static int score;

	public float bikeVelocity;

	float lastRoll;
	float turned;

	void Start () {
		score = 0;
		lastRoll = transform.eulerAngles.z;
	}

	void Update () {
		bikeVelocity = rigidbody.velocity.magnitude;

		// Added up frame to frame, so turning back undoes a part turn.
		float roll = transform.eulerAngles.z;
		turned += Mathf.DeltaAngle(lastRoll, roll);
		lastRoll = roll;
		if(Mathf.Abs(turned) >= 360)
		{
			score++;
			turned -= Mathf.Sign(turned) * 360;
		}
	}
}
