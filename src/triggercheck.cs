using UnityEngine;

/// <summary>
/// A checkpoint: savepos is where the last one the bike went through stands.
/// </summary>
public class triggercheck : MonoBehaviour {

	public static Vector3 savepos;

	void OnTriggerEnter(Collider _obj)
	{
		savepos = transform.position;
	}
}
