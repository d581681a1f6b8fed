/*
 * When this object hits anything, the touched object is pushed upward every frame for three
 * seconds. The right Control key gives this object's own rigidbody one upward push.
 */
using UnityEngine;
using System.Collections;

public class Bikejump : MonoBehaviour {
	
	
	private GameObject obj;
	
	bool isjump;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	
	
	// Update is called once per frame
	void Update () 
	{
		// isjump only becomes true after OnCollisionEnter has set obj.
		if(isjump && obj.rigidbody != null)
			obj.rigidbody.AddForce(Vector3.up*2000);
		
		if(Input.GetKeyDown (KeyCode.RightControl))
		{
			
			rigidbody.AddForce(Vector3.up*10000);
			
		}
	}
	
	void OnCollisionEnter(Collision col)
	{
		print ("force");
		obj=col.gameObject;
		
		StartCoroutine(waitforforce());
		
	}
	
	IEnumerator waitforforce()
	{
		isjump=true;
		yield return new WaitForSeconds(3);
		isjump =false;
		
	}
}
