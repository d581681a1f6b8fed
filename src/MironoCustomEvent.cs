/*
 * Static event hub. tellIamMoving passes a GameObject to every subscriber of onSomeBodyMoving, and
 * does nothing if there are none.
 */
using UnityEngine;

public class MironoCustomEvent : MonoBehaviour {

	public delegate void CustomEvent(GameObject gm);
	public static event CustomEvent onSomeBodyMoving;

	
	public static void tellIamMoving(GameObject gm)
	{

		if(onSomeBodyMoving!=null)
		{
			
			onSomeBodyMoving(gm);
		}

	}


}
