/*
 * Plays the clip named after the selected bike or, during character selection, loops crossfades
 * between two clips, each Invoke scheduling the other after _delay seconds; CancelInvoke before
 * each restart keeps only one loop running.
 */
using UnityEngine;

public class CharacterAnimController : MonoBehaviour {

	Animation _self;
	public bool characterSelction =false ;
	public AnimationClip _clip1;
	public AnimationClip _clip2;	
	
	public float _delay;
	
	void Start () {
		if(!characterSelction){
			SetAnimation();
		}else{
			CancelInvoke();
			SetIdleAnimation();
		}		
	}
	
	void OnEnable () {
		_self =  gameObject.GetComponent<Animation>();
		if(characterSelction){
			CancelInvoke();
			SetIdleAnimation();
		}
		
	}
	
	void SetIdleAnimation(){
		_self.CrossFade(_clip1.name,1);
		Invoke("After",_delay);
	}
	
	void After(){
		_self.CrossFade(_clip2.name,1);
		Invoke("SetIdleAnimation",_delay);
	}
	
	void SetAnimation(){
		// The clip name is one past the bike index, so bikeNumber 0 plays the clip named "1".
		animation.Play(""+(StaticVariables.bikeNumber+1));
	}
	
}
