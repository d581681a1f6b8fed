/*
 * Pages a level-select strip sideways by tweening the object named LevelsParent in 15-unit steps
 * along x. The same script sits on two arrow objects and branches on the clicked object's name:
 * ArrowRight moves toward more negative x, and ArrowLeft moves back toward 0. The stops are x = 0,
 * -15, ..., -210, fifteen pages in all. A step starts only when x sits exactly on one of these
 * stops, so a click while a 0.51 s tween is running does nothing.
 */
using UnityEngine;

public class LevelBtns : MonoBehaviour {

	// Use this for initialization
	void Start () {



	}


	/// <summary>
	/// LevelsParent is looked up on every click. It must exist and be active, or Find returns null
	/// and reading its position throws.
	/// </summary>
	void OnMouseDown ()
	{
		if (this.gameObject.name == "ArrowRight")
		{

			GameObject levelsParent;
			levelsParent = GameObject.Find("LevelsParent");

			// These are plain ifs, not else-if, yet only one fires per click. Every test reads the
			// same x, because the tween moves the object only over the following frames. Example:
			// at x = -30, only the -30 test matches and starts a move to -45; the -45 test still
			// sees -30.
			if (levelsParent.transform.position.x == 0)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-15,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -15)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-30,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -30)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-45,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -45)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-60,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -60)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-75,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -75)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-90,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -90)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-105,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -105)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-120,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -120)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-135,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -135)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-150,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -150)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-165,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -165)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-180,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -180)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-195,"time",0.51,"easeType",iTween.EaseType.linear));}
			// -210 is the last stop on the right. At -210 no test matches, so ArrowRight does
			// nothing there.
			if (levelsParent.transform.position.x == -195)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-210,"time",0.51,"easeType",iTween.EaseType.linear));}
			
			
			
			
		}

		// Mirror of the right-arrow chain: each stop tweens 15 units back toward 0.
		if (this.gameObject.name == "ArrowLeft")
		{
			
			GameObject levelsParent;
			levelsParent = GameObject.Find("LevelsParent");
			
			// There is no test for x = 0, so ArrowLeft on the first page does nothing. A position
			// between stops, such as one left by a running tween, also matches nothing.
			if (levelsParent.transform.position.x == -15)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",0,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -30)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-15,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -45)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-30,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -60)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-45,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -75)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-60,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -90)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-75,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -105)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-90,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -120)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-105,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -135)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-120,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -150)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-135,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -165)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-150,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -180)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-165,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -195)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-180,"time",0.51,"easeType",iTween.EaseType.linear));}
			if (levelsParent.transform.position.x == -210)
			{iTween.MoveTo(levelsParent,iTween.Hash("x",-195,"time",0.51,"easeType",iTween.EaseType.linear));}
			
		}


	



	}



	// Update is called once per frame
	void Update () {
	
	}
}
