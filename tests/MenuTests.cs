/*
 * Covers start-up, ads, in-app purchases and the menu screens. Each test places the components a
 * scene would hold, advances the host clock, then reads what the host printed along with the
 * prefs, statics and loaded scene. Ad calls go through GameConfigs.mee after GameConfigs has run
 * for half a second. Purchases go through Buy, which marks products as paid before AndroidInApps
 * reads the inventory.
 */
using System.Linq;
using Prime31;
using Stubs;
using UnityEngine;
using Xunit;

/// <summary>
/// Boot, ads, purchases, the menus, settings and the moving event.
/// </summary>
public class MenuTests : GameTest
{
	[Fact]
	public void BootAsksForAnAdMarksTheFirstLaunchAndOpensTheMenu()
	{
		GameObject configs = Make("Configs", typeof(GameConfigs));
		// Half a second lets boot request an ad, set the first-launch pref to 1 and open Menu, and
		// the Configs object is still found afterwards.
		Host.Run(0.5f);

		Assert.Contains(Host.Printed, line => line.StartsWith("AdMob requestInterstital "));
		Assert.Equal(1, Pref("isFirstTimeLaunched"));
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Same(configs, GameObject.Find("Configs"));
		GameConfigs.mee.ShowMoreGames();
		Assert.StartsWith("OpenURL https://play.google.com/store/apps/developer?id=", Host.Printed.Last());
	}

	[Fact]
	public void MenuAdSkipsTheFirstLaunchThenShowsTheReadyInterstitial()
	{
		Make("Configs", typeof(GameConfigs));
		Make("UnityAds", typeof(UnityAdsExample));
		Host.Run(0.5f);
		// On the first launch menuAd shows nothing and moves the pref to 2; the next menuAd shows
		// the AdMob interstitial.
		Make("Ad", typeof(menuAd));
		Host.Run(1.2f);

		Assert.Contains("Unity Ads Initialize YOUR_ANDROID_GAME_ID testMode False", Host.Printed);
		Assert.DoesNotContain(Host.Printed, line => line.EndsWith(" shown"));
		Assert.Equal(2, Pref("isFirstTimeLaunched"));
		Make("Ad", typeof(menuAd));
		Host.Run(1.2f);
		Assert.Contains("AdMob interstitial shown", Host.Printed);
	}

	[Fact]
	public void WithoutAReadyInterstitialUnityAdsShowsAndAdMobIsAskedAgainLater()
	{
		Make("Configs", typeof(GameConfigs));
		Host.Run(0.5f);
		// The first call shows AdMob's interstitial, the second finds none ready and shows Unity
		// Ads, and the third shows nothing. Within 240 s AdMob is asked again.
		GameConfigs.mee.ShowAd();
		GameConfigs.mee.ShowAd();
		GameConfigs.mee.ShowAd();

		Assert.Equal(new[] { "AdMob interstitial shown", "Unity Ads shown" }, Host.Printed.Where(line => line.EndsWith(" shown")));
		Host.Run(240);
		Assert.Equal(2, Host.Printed.Count(line => line.StartsWith("AdMob requestInterstital ")));
	}

	[Fact]
	public void NoAdsBuyersAreNeitherAskedForNorShownAds()
	{
		// When no ads is bought before boot, there is no ad request and neither ShowAd call shows
		// anything.
		Buy(0);
		Make("Configs", typeof(GameConfigs));
		Host.Run(0.5f);
		GameConfigs.mee.ShowAd();
		GameConfigs.mee.ShowAd();

		Assert.DoesNotContain(Host.Printed, line => line.StartsWith("AdMob") || line.StartsWith("Unity Ads shown"));
	}

	[Fact]
	public void AnUnpaidPurchaseUnlocksNothingAndAsksForTheInventoryAgain()
	{
		int queries = 0;
		// One inventory reply comes when AndroidInApps starts, and another after the NoAds click,
		// which finds the product unpaid.
		GoogleIABManager.queryInventorySucceededEvent += (owned, skus) => queries++;
		Make("InApps", typeof(AndroidInApps));
		GameObject noAds = Make("NoAds", typeof(OnBtnClick));
		Host.Run(Frame);
		Host.Click(noAds);

		Assert.Equal(2, queries);
		Assert.False(PlayerPrefs.HasKey("NoAdsDone"));
	}

	[Theory]
	[InlineData(0, "NoAds", 1, 0, 0, 0)]
	[InlineData(1, "UnlockLevels", 0, 15, 0, 0)]
	[InlineData(2, "UnlockChars", 0, 0, 5, 4)]
	[InlineData(3, "UnlockAll", 0, 15, 5, 4)]
	public void EachProductIsAppliedFromTheInventoryAndWhenBought(int product, string button, int noAds, int levels, int bikes, int riders)
	{
		// Made before Buy so the same button is clicked later. First the inventory applies the
		// product; then, with prefs cleared, the click applies it again.
		GameObject purchase = Make(button, typeof(OnBtnClick));
		Buy(product);
		Assert.Equal(new[] { noAds, levels, bikes, riders }, new[] { Pref("NoAdsDone"), Pref("TotalUnlockedLevels"), Pref("TotalUnlockedBikes"), Pref("TotalUnlockedCharacters") });

		Host.Prefs.Clear();
		Host.Click(purchase);
		Assert.Equal(new[] { noAds, levels, bikes, riders }, new[] { Pref("NoAdsDone"), Pref("TotalUnlockedLevels"), Pref("TotalUnlockedBikes"), Pref("TotalUnlockedCharacters") });
	}

	[Fact]
	public void MainMenuButtonsSlideInAndOpenTheirScreensAndPages()
	{
		GameObject start = Make("Start", typeof(OnBtnClick));
		GameObject rate = Make("Rate", typeof(OnBtnClick));
		menuanim anim = Make<menuanim>("Anim");
		anim.play = start;
		anim.store = Make("Store");
		anim.more = Make("More");
		anim.Rate = rate;
		// Start begins at height 2. One frame moves it to −10 and shrinks Rate to (0, 0, 1), and
		// 1.7 s brings both back.
		start.transform.position = new Vector3(0, 2, 0);
		Host.Run(Frame);

		Assert.Equal(-10, start.transform.position.y);
		Assert.Equal(new Vector3(0, 0, 1), rate.transform.localScale);
		Host.Run(1.7f);
		Assert.Equal(2, start.transform.position.y);
		Assert.Equal(Vector3.one, rate.transform.localScale);
		Host.Click(rate);
		Assert.StartsWith("OpenURL https://play.google.com/store/apps/details?id=", Host.Printed.First(line => line.StartsWith("OpenURL")));
		Host.Click(start);
		Host.Run(Frame);
		Assert.Equal("BikeSelection", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingOpensTheSceneItWasGiven()
	{
		Loading.Levelname = "Theme2_Level4";
		Make("Loader", typeof(Loading));
		Host.Run(Frame);

		Assert.Equal("Theme2_Level4", Application.loadedLevelName);
	}

	[Fact]
	public void GuiMenuPlaysItsMusicDropsTheButtonsInAndPlayOpensThemeSelection()
	{
		GameObject music = Make("AudioSource", typeof(AudioSource), typeof(MenuSound));
		MenuCameraMove menu = GuiCamera(typeof(MenuCameraMove)).GetComponent<MenuCameraMove>();
		// Sound starts off, so AudioListener.volume is 0 while the menu clip plays.
		menu._menuSound = new AudioClip { name = "menu" };
		menu._play = Button("PLAY", 0.5f, 0.5f);
		menu._setting = Make("Setting");
		menu._moreGames = Make("More");
		menu._character = Make("Character");
		menu._bikes = Make("Bikes");
		Host.Run(Frame);

		Assert.Equal("menu", music.audio.clip.name);
		Assert.True(music.audio.isPlaying);
		Assert.True(StaticVariables.menuLoaded);
		Assert.Equal(0, AudioListener.volume);
		// After a touch, 1.6 s brings the bikes button to 0.27 high. PLAY then loads
		// ThemeSelection within half a second.
		Host.Touch(TouchPhase.Began, 0, 0);
		Host.Run(1.6f);
		Assert.Equal(0.27f, menu._bikes.transform.position.y);
		Press(menu._play);
		Host.Run(0.5f);
		Assert.Equal("ThemeSelection", Application.loadedLevelName);
	}

	[Fact]
	public void SettingsTogglesTheSoundWithItsIconAndUnlocksEveryLevelForTheNextStart()
	{
		Settings settings = Make<Settings>("Settings");
		settings._targetTexture = Make<GUITexture>("Icon");
		settings._soundON = new Texture { name = "on" };
		settings._soundOFF = new Texture { name = "off" };
		// Sound is off at start. One press turns it on with the on icon and volume 1, and the next
		// sets both volumes to 0 with the off icon.
		PressGui("SETTINGSSOUND");

		Assert.True(StaticVariables.soundPlaying);
		Assert.Equal("on", settings._targetTexture.texture.name);
		Assert.Equal(1, AudioListener.volume);
		PressGui("SETTINGSSOUND");
		Assert.Equal(0, StaticVariables.volume);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("off", settings._targetTexture.texture.name);

		// [2, 4] is the third theme's fifth level, which stays 0 until UnlockAllLevels sets each
		// entry to 1.
		Assert.Equal(0, StaticVariables.LoadUnlockedLevels()[2, 4]);
		settings.UnlockAllLevels();
		Assert.All(StaticVariables.LoadUnlockedLevels().Cast<int>(), level => Assert.Equal(1, level));
	}

	[Fact]
	public void MovingEventReachesItsListenersWhenThereAreAny()
	{
		GameObject rider = Make("Rider");
		// With no listener yet this call must not throw. After subscribing, the listener receives
		// the same object.
		MironoCustomEvent.tellIamMoving(rider);
		GameObject heard = null;
		MironoCustomEvent.onSomeBodyMoving += moving => heard = moving;
		MironoCustomEvent.tellIamMoving(rider);

		Assert.Same(rider, heard);
	}
}
