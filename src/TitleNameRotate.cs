using UnityEngine;

/// <summary>
/// Turns the title about its own up axis by device tilt, held within ten degrees of its starting
/// yaw.
/// </summary>
public class TitleNameRotate : MonoBehaviour 
{
	bool forMobile;
    private float _startRot;
	// Use this for initialization
	void Start () 
	{
 		forMobile=true;
        _startRot = transform.rotation.eulerAngles.y;
	}
	
	// Update is called once per frame
	void Update () 
	{
        Vector3 tilt = Vector3.zero;
        // Maps tilt to the x and z axes; only z, the sideways tilt, is used.
        tilt.x = -Input.acceleration.y;
        tilt.z = Input.acceleration.x; 
        
        // Caps strong tilts at length one, so one frame turns at most 5 degrees.
        if (tilt.sqrMagnitude > 1)   
            tilt.Normalize(); 
        
        
        if (forMobile == true)
        {
			if(tilt.z<0)
			{
				transform.RotateAround (transform.position, Vector3.up , tilt.z* 5f); 
			}
			else if(tilt.z>0)
			{
				transform.RotateAround (transform.position, Vector3.up , tilt.z* 5f); 
			}
		}
            
            
            
        Vector3 targetRot = transform.rotation.eulerAngles;
        // Euler y lies in 0-360, so the clamp works on the signed turn from the start yaw, across the wrap too.
        targetRot.y = _startRot + Mathf.Clamp(Mathf.DeltaAngle(_startRot, targetRot.y), -10, 10);
        transform.rotation = Quaternion.Euler(targetRot);
	}
}
