/*
 * Animates the store screen entrance after a longer wait: BuyBtn rises from y = -10 starting at
 * 2.3 s, then LA and RA grow together from zero scale at 2.5 s. Each tween lasts 0.5 s, so the
 * sequence ends at 3.0 s.
 */
using UnityEngine;

public class storeanim : MonoBehaviour {

	public GameObject BuyBtn;
	public GameObject LA;
	public GameObject RA;

	// Use this for initialization
	void Start () {
		iTween.MoveFrom(BuyBtn, iTween.Hash("y",-10,
		                                  "time",0.5,
		                                  "delay",2.3,
		                                  "easetype",iTween.EaseType.easeInBack));
		
		iTween.ScaleFrom(LA, iTween.Hash("x",0,
		                                 "y",0,
		                                 "time",0.5,
		                                 "delay",2.5,
		                                 "easetype",iTween.EaseType.easeInBack));
		
		iTween.ScaleFrom(RA, iTween.Hash("x",0,
		                                 "y",0,
		                                 "time",0.5,
		                                 "delay",2.5,
		                                 "easetype",iTween.EaseType.easeInBack))	;	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
