/*
 * Plays an entrance animation when the scene starts: each from-tween jumps its object to the given
 * offset and animates it back to where it was placed. Home and More rise from y = -10 starting at
 * 0.3 s and 0.5 s, LA and RA grow from zero scale at 0.9 s, and level slides in from x = 20 at 1.3
 * s. Each tween lasts 0.5 s, so the sequence ends at 1.8 s.
 */
using UnityEngine;

public class levelselectanim : MonoBehaviour {
	
	/// <summary>
	/// All five fields are tweened in Start, so each one needs an assigned object.
	/// </summary>
	public GameObject Home;
	public GameObject More;
	public GameObject level;
	public GameObject LA;
	public GameObject RA;

	// Use this for initialization
	void Start () {
		iTween.MoveFrom(Home, iTween.Hash("y",-10,
		                                  "time",0.5,
		                                  "delay",0.3,
		                                  "easetype",iTween.EaseType.easeInBack));

		iTween.MoveFrom(More, iTween.Hash("y",-10,
		                                  "time",0.5,
		                                  "delay",0.5,
		                                  "easetype",iTween.EaseType.easeInBack));

		iTween.ScaleFrom(LA, iTween.Hash("x",0,
		                                 "y",0,
		                                  "time",0.5,
		                                  "delay",0.9,
		                                  "easetype",iTween.EaseType.easeInBack));

		iTween.ScaleFrom(RA, iTween.Hash("x",0,
		                                 "y",0,
		                                 "time",0.5,
		                                 "delay",0.9,
		                                 "easetype",iTween.EaseType.easeInBack));

		iTween.MoveFrom(level, iTween.Hash("x",20,
		                                 "time",0.5,
		                                 "delay",1.3,
		                                 "easetype",iTween.EaseType.easeInBack));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
