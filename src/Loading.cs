using UnityEngine;

public class Loading : MonoBehaviour {

	
	public static string Levelname;
	// Use this for initialization
	void Start () {
	
		// Levelname must be set before this scene loads; it names the scene opened next.
		Application.LoadLevel (Levelname);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
