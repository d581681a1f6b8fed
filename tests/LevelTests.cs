/*
 * Plays level scenes through the test host: each test places objects with GameTest's helpers,
 * advances time with Host.Run, presses or clicks buttons, and then checks loaded scenes, statics,
 * prefs and transforms. Level wires the bike, pause overlay, game-over screen and sound button
 * into a GameManager and adds a follow camera. Roll turns a bike about z one frame at a time, and
 * the win tests feed a score and target time to WinLevel.
 */
using Stubs;
using UnityEngine;
using Xunit;

/// <summary>
/// Playing a level, its end buttons and the level-complete screen.
/// </summary>
public class LevelTests : GameTest
{
	[Fact]
	public void LevelEndButtonsRetryTheChosenLevelOrLeaveIt()
	{
		// With no level chosen yet, Retry names the first theme's first level.
		Host.Click(Make("Retry", typeof(OnBtnClick)));
		Assert.Equal("Theme1_Level1", Loading.Levelname);
		Host.Click(Make("Next", typeof(OnBtnClick)));
		Assert.Equal("LevelSelection", Loading.Levelname);
		Host.Run(Frame);

		// After the levels pack, level 12 can be chosen. Clearing Levelname lets the check show
		// that RETRY itself sets it, to the third theme's second level.
		Buy(1);
		Host.Click(Make("12", typeof(OnBtnClick)));
		Loading.Levelname = null;
		PressGui("RETRY");
		Assert.Equal("Theme3_Level2", Loading.Levelname);
		Assert.Equal("Loading", Application.loadedLevelName);
		// Set first so the check shows that HOME clears it.
		StaticVariables.menuLoaded = true;
		PressGui("HOME");
		Assert.False(StaticVariables.menuLoaded);
		Assert.Equal("Menu", Application.loadedLevelName);
		PressGui("NEXT LEVEL");
		Assert.Equal(1, StaticVariables.levelNumber);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		PressGui("LEVELBACK");
		Assert.Equal("ThemeSelection", Application.loadedLevelName);
	}

	[Fact]
	public void PauseStopsTimeAndBringsItsButtonsAndLeavingTheLevelStartsTimeAgain()
	{
		GameManager manager = Level();
		LevelPause pause = manager._pauseScreen.GetComponent<LevelPause>();
		Host.Run(Frame);

		Assert.False(manager._pauseScreen.activeSelf);
		// One frame sends the home button from 0.3 to −1. Half a second of pause brings it back,
		// even though timeScale is 0.
		Assert.Equal(-1, pause._home.transform.position.y);
		PressGui("PAUSE");
		Assert.Equal(0, Time.timeScale);
		Host.Run(0.5f);
		Assert.Equal(0.3f, pause._home.transform.position.y);
		PressGui("SOUND");
		Assert.True(StaticVariables.soundPlaying);
		PressGui("PAUSE");
		Assert.Equal(1, Time.timeScale);
		Assert.False(manager._pauseScreen.activeSelf);

		PressGui("PAUSE");
		PressGui("HOME");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void AHitRiderEndsTheRunAndPauseThenDoesNothing()
	{
		GameManager manager = Level();
		GameObject body = Make("Body", typeof(Collider), typeof(BodyTirgger));
		Host.Run(Frame);
		// A coin is not a hit. A rock shows game over, starts a shake and turns off the body's
		// collider.
		Host.Trigger(body, Make("Coin", typeof(Collider)));
		Assert.False(manager._gameOverScreen.activeSelf);
		Host.Trigger(body, Make("Rock", typeof(Collider)));
		Assert.True(manager._gameOverScreen.activeSelf);
		Assert.True(CameraShake.shake > 0);
		Assert.False(body.collider.enabled);

		// After game over, both PAUSE presses leave time running and no overlay shown.
		PressGui("PAUSE");
		PressGui("PAUSE");

		Assert.Equal(1, Time.timeScale);
		Assert.False(manager._pauseScreen.activeSelf);
	}

	[Fact]
	public void FollowCameraPullsBackWhileTheBikeIsFastAndAShakeSettlesWhereTheCameraStood()
	{
		GameManager manager = Level();
		SmoothFollowCamera follow = Camera.main.GetComponent<SmoothFollowCamera>();
		follow.lookAtTarget = true;
		// At 20 units per second the camera pulls back to distance 8 within 2 s, and it returns to
		// 5 once the bike is at rest.
		manager._motorCycle.rigidbody.velocity = new Vector3(20, 0, 0);
		Host.Run(2);
		Assert.Equal(8, follow.distance);
		manager._motorCycle.rigidbody.velocity = Vector3.zero;
		Host.Run(2);
		Assert.Equal(5, follow.distance);

		GameObject shaken = new GameObject("Shaken");
		shaken.transform.position = new Vector3(1, 2, 3);
		CameraShake shake = shaken.AddComponent<CameraShake>();
		shake.shakeAmount = 1;
		shake.decreaseFactor = 1;
		// A shake of 2 with decreaseFactor 1: at 1 s the object is within shakeAmount 1 of (1, 2,
		// 3), and by 2.1 s it is back there exactly.
		CameraShake.shake = 2;
		Host.Run(1);
		Assert.InRange((shaken.transform.position - new Vector3(1, 2, 3)).magnitude, 0, 1);
		Host.Run(1.1f);
		Assert.Equal(new Vector3(1, 2, 3), shaken.transform.position);
	}

	[Fact]
	public void CheckpointsAreSavedBridgesFallJumpsAndHitsPushPropsMoveAndTheTitleTurnsWithTilt()
	{
		GameObject bridge = Make("Bridge", typeof(Rigidbody), typeof(Collider));
		bridge.tag = "Bridge";
		bridge.rigidbody.useGravity = false;
		bridge.rigidbody.isKinematic = true;
		GameObject bike = Make("Bike", typeof(Rigidbody), typeof(Collider), typeof(Collisioncheck), typeof(Bikejump));
		GameObject prop = Make("Prop", typeof(Rigidbody), typeof(Menu3DButton));
		GameObject title = Make("Title", typeof(TitleNameRotate));
		title.transform.eulerAngles = new Vector3(0, 90, 0);
		GameObject checkpoint = Make("Checkpoint", typeof(Collider), typeof(triggercheck));
		checkpoint.transform.position = new Vector3(40, 0, 0);
		Host.Trigger(checkpoint, bike);
		Assert.Equal(new Vector3(40, 0, 0), triggercheck.savepos);
		Host.Collide(bike, bridge, false);
		Assert.True(bridge.rigidbody.useGravity);
		Assert.False(bridge.rigidbody.isKinematic);

		// One frame after RightControl the bike rises at 10000/60 ≈ 166.667.
		Host.Key(KeyCode.RightControl);
		Host.Run(Frame);
		Assert.Equal(10000 / 60f, bike.rigidbody.velocity.y, 3);
		// Three seconds of contact push the bridge up to 2000 × 3 = 6000, and the next second
		// leaves that speed unchanged. Ground contact then logs no error line.
		Host.Collide(bike, bridge, true);
		Host.Run(3);
		float pushed = bridge.rigidbody.velocity.y;
		Assert.Equal(2000 * 3, pushed, 0);
		Host.Run(1);
		Assert.Equal(pushed, bridge.rigidbody.velocity.y);
		Host.Collide(bike, Make("Ground", typeof(Collider)), true);
		Host.Run(Frame);
		Assert.DoesNotContain(Host.Printed, line => line.StartsWith("ERROR: "));

		// The prop moves back along z at 25/60 ≈ 0.41667. A tilt of 1 on x turns the title 10°,
		// from 90 to 100, in one second.
		Host.Click(prop);
		Assert.Equal(-25 / 60f, prop.rigidbody.velocity.z, 5);
		Host.Tilt(1, 0, 0);
		Host.Run(1);
		Assert.Equal(100, title.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void FlipsCountWholeTurnsOfTheRollInEitherDirection()
	{
		// At 10° a frame, 300° forward and then 200° back count nothing. A further 270° passes a
		// full turn for a score of 1, and 370° back makes 2.
		GameObject bike = Make("Bike", typeof(Rigidbody), typeof(Motorcycle_Controller));
		Host.Run(Frame);
		Roll(bike, 10, 30);
		Roll(bike, -10, 20);
		Assert.Equal(0, Motorcycle_Controller.score);
		Roll(bike, 10, 27);
		Assert.Equal(1, Motorcycle_Controller.score);
		Roll(bike, -10, 37);
		Assert.Equal(2, Motorcycle_Controller.score);

		// The velocity (3, 4, 0) has length 5. A new controller puts the static score back to 0.
		bike.rigidbody.velocity = new Vector3(3, 4, 0);
		Host.Run(Frame);
		Assert.Equal(5, bike.GetComponent<Motorcycle_Controller>().bikeVelocity);
		Make("NextRun", typeof(Rigidbody), typeof(Motorcycle_Controller));
		Host.Run(Frame);
		Assert.Equal(0, Motorcycle_Controller.score);
	}

	[Fact]
	public void LevelCompleteAddsTheTimeBonusBanksHalfAndOffersReplay()
	{
		// A score of 5001 within the 60 s target earns 3000, so 5001 + 3000 = 8001, and half of
		// 8001 in whole coins is 4000.
		WinLevel(5001, 60, 10);

		Assert.Equal("3000", Text("Timebonus"));
		Assert.Equal("8001", Text("Totallevelscore"));
		Assert.Equal(4000, Pref("TotalCoins"));
		Assert.Equal("4000", Text("Cash"));
		Host.Run(3);
		Assert.Contains("label 8001 (x:365.71, y:441.38, width:426.67, height:465.45)", Host.Drawn);
		Press(Host.Find("Replay"));
		Assert.Equal("LEVEL1", Application.loadedLevelName);
	}

	[Fact]
	public void TheClockStartsWithTheLevelAndItsBonusDropsOnceTheTargetTimeHasPassed()
	{
		// The 30 s run before the target exists doesn't count, so 10 s on a 10 s target still gets
		// 3000.
		Host.Run(30);
		WinLevel(2000, 10, 10);
		Assert.Equal("3000", Text("Timebonus"));

		Application.LoadLevel("Theme1_Level2");
		Host.Run(Frame);
		// At 11 s the 10 s target has passed, so the bonus is 1000. Coins total 4000: half of 5000
		// is 2500 and half of 3000 is 1500.
		WinLevel(2000, 10, 11);
		Assert.Equal("1000", Text("Timebonus"));
		Assert.Equal(4000, Pref("TotalCoins"));
		Host.Run(3);
		Press(Host.Find("Home"));
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	/// <summary>
	/// A level: the bike, the pause overlay and its buttons, the game-over screen, the sound button
	/// and the follow camera.
	/// </summary>
	static GameManager Level()
	{
		GameObject bike = Make("Bike", typeof(Rigidbody), typeof(Motorcycle_Controller));
		LevelPause pause = Make<LevelPause>("PauseScreen");
		pause._home = Make("PauseHome");
		pause._replay = Make("PauseReplay");
		pause._moregames = Make("PauseMore");
		pause._sound = Make("PauseSound");
		pause._BG = Make("PauseBg", typeof(GUITexture));
		pause._home.transform.position = new Vector3(0.5f, 0.3f, 0);
		GameObject over = Make("GameOver");
		over.SetActive(false);
		Settings sound = Make<Settings>("SoundIcon");
		sound._targetTexture = Make<GUITexture>("SoundTexture");
		GameManager manager = Make<GameManager>("Manager");
		manager._motorCycle = bike.GetComponent<Motorcycle_Controller>();
		manager._pauseScreen = pause.gameObject;
		manager._gameOverScreen = over;
		manager._sound = sound;
		// This camera is Camera.main, so the PressGui calls in these tests reuse it.
		GuiCamera(typeof(SmoothFollowCamera)).GetComponent<SmoothFollowCamera>().target = bike.transform;
		return manager;
	}

	static void Roll(GameObject bike, float degrees, int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			bike.transform.Rotate(new Vector3(0, 0, 1), degrees);
			Host.Run(Frame);
		}
	}
}
