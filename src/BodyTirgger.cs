/*
 * Any trigger contact except Coin or DontStop calls GameOver once, then disables this collider.
 */
using UnityEngine;

public class BodyTirgger : MonoBehaviour {
	void Start () {
	
	}
	void OnTriggerEnter(Collider _obj)
	{
		 if(_obj.transform.name!="Coin"&&_obj.name!="DontStop")
		 {
			Debug.Log(_obj.name);
				GameManager._manager.GameOver();
			collider.enabled = false;
		 }
	}
}
