using UnityEngine;
using Boomlagoon.JSON;

/// <summary>
/// Has no behaviour of its own; Start is empty.
/// </summary>
public class MenuScreen : MonoBehaviour {
	


	// Use this for initialization
	void Start () {
	
	}
	
	

}
