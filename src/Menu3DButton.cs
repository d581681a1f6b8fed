using UnityEngine;

public class Menu3DButton : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnMouseDown()
	{
		// Needs a Rigidbody on this object; each click pushes it along +x and -z.
		rigidbody.AddForce(50.0f, 0.0f, -25.0f);
	}
}
