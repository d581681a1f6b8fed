/*
 * Plays the menu's entry animation. Home and More rise in from y = -10, starting 0.3 s and 0.5 s
 * after load, and both arrows then grow from zero scale at 0.9 s.
 */
using UnityEngine;

public class BikeSelectanim : MonoBehaviour {


	public GameObject Home;
	public GameObject More;
	public GameObject LA;
	public GameObject RA;
	// Use this for initialization
	void Start () {



		// MoveFrom and ScaleFrom start at the given values and animate back to the object's
		// placement in the editor.
		iTween.MoveFrom(Home,iTween.Hash("y",-10,"time",0.5,"delay",0.3,"easetype",iTween.EaseType.easeInBack));
		iTween.MoveFrom(More,iTween.Hash("y",-10,"time",0.5,"delay",0.5,"easetype",iTween.EaseType.easeInBack));
		iTween.ScaleFrom(LA,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.9,"easetype",iTween.EaseType.easeInBack));
		iTween.ScaleFrom(RA,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.9,"easetype",iTween.EaseType.easeInBack));

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
