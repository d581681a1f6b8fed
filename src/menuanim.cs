/*
 * Animates the main menu entrance: play, store and more rise from y = -10 starting at 0.3, 0.5 and
 * 0.7 s, and Rate grows from zero scale at 1.1 s. Each tween lasts 0.5 s with an ease-in-back
 * curve, and each object ends where it was placed.
 */
using UnityEngine;

public class menuanim : MonoBehaviour {

	public GameObject play;
	public GameObject store;
	public GameObject more;
	public GameObject LBord;
	public GameObject Ach;
	public GameObject Gp;
	public GameObject Share;
	public GameObject Rate;


	// Use this for initialization
	void Start () {

		// With starts 0.2 s apart and 0.5 s per tween, the three buttons overlap, and the last one
		// ends at 1.2 s, just after Rate begins.
		iTween.MoveFrom(play, iTween.Hash("y",-10,
		                                 "time",0.5,
		                                  "delay",0.3,
		                                  "easetype",iTween.EaseType.easeInBack));

		iTween.MoveFrom(store, iTween.Hash("y",-10,
		                                  "time",0.5,
		                                  "delay",0.5,
		                                  "easetype",iTween.EaseType.easeInBack));

		iTween.MoveFrom(more, iTween.Hash("y",-10,
		                                  "time",0.5,
		                                  "delay",0.7,
		                                  "easetype",iTween.EaseType.easeInBack));

		iTween.ScaleFrom(Rate, iTween.Hash("x",0,
		                                 "y",0,
		                                 "time",0.5,
		                                 "delay",1.1,
		                                 "easetype",iTween.EaseType.easeInBack));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
