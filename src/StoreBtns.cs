/*
 * Pages the store's BuyPages object with Next and Previous buttons, chosen by the clicked object's
 * name. The pages rest at three x stops, 0, -15 and -30, and each press tweens one stop over 0.51
 * s at constant speed.
 */
using UnityEngine;

public class StoreBtns : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown(){

		if(gameObject.name=="Next"){
			GameObject buyPages = GameObject.Find ("BuyPages");
			// These exact float tests match only when BuyPages rests on a stop, so at -30 Next
			// does nothing and at 0 Previous does nothing.
			if (buyPages.transform.position.x==0){
				iTween.MoveTo(buyPages, iTween.Hash("x",-15,
				                                     "time",0.51,
				                                     "easeType", iTween.EaseType.linear));
			}
			if (buyPages.transform.position.x==-15.0f){
				iTween.MoveTo(buyPages, iTween.Hash("x",-30,
				                                     "time",0.51,
				                                     "easeType", iTween.EaseType.linear));
			}


		}
		
		if(gameObject.name=="Previous"){
			GameObject buyPages = GameObject.Find ("BuyPages");
			if (buyPages.transform.position.x==-15){
				iTween.MoveTo(buyPages, iTween.Hash("x",0,
				                                     "time",0.51,
				                                     "easeType", iTween.EaseType.linear));
			}
			if (buyPages.transform.position.x==-30){
				iTween.MoveTo(buyPages, iTween.Hash("x",-15,
				                                     "time",0.51,
				                                     "easeType", iTween.EaseType.linear));
			}
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
