/*
 * Covers the screens that choose a bike, rider, theme and level, along with the store pages, the
 * 3D turntable shop and the coin store. Choices come from Host.Click on objects named as the
 * game's buttons, or from GUI presses through a camera. Results show up in statics, prefs,
 * Loading.Levelname and the loaded scene. Locked items are unlocked with Buy, and Turntable
 * assembles a whole shop with its buttons and camera.
 */
using System.Linq;
using Stubs;
using UnityEngine;
using Xunit;

/// <summary>
/// Choosing bikes, riders, themes and levels; the store pages, the turntable and the coin store.
/// </summary>
public class SelectionTests : GameTest
{
	[Fact]
	public void BikeArrowsSlideAWholePageAndTheFirstBikeLeadsToRiderChoice()
	{
		GameObject bikes = Make("Bikes");
		GameObject right = Make("ArrowR", typeof(OnBtnClick));
		GameObject left = Make("ArrowL", typeof(OnBtnClick));
		// A left press on the first page and a second right press 0.2 s into a slide still end
		// just one 15-unit page to the left.
		Host.Click(left);
		Host.Click(right);
		Host.Run(0.2f);
		Host.Click(right);
		Host.Run(0.4f);

		Assert.Equal(-15, bikes.transform.position.x);
		// Bike1 stores 0, since the numbers here count from zero. The next scene is reached
		// through Loading.
		Host.Click(Make("Bike1", typeof(OnBtnClick)));
		Host.Run(Frame);
		Assert.Equal(0, StaticVariables.bikeNumber);
		Assert.Equal("CharacterSelection", Loading.Levelname);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void RiderArrowsShowTheNextRiderWhoIdlesAndTheFirstRiderLeadsToLevelChoice()
	{
		GameObject[] riders = Enumerable.Range(1, 4).Select(i => Make("Rider" + i, typeof(Animation))).ToArray();
		CharacterAnimController idle = riders[0].AddComponent<CharacterAnimController>();
		idle.characterSelction = true;
		idle._clip1 = new AnimationClip { name = "idle1" };
		idle._clip2 = new AnimationClip { name = "idle2" };
		// With a 2 s delay the first rider idles on idle1, then switches to idle2.
		idle._delay = 2;
		Make("Ridden", typeof(Animation), typeof(CharacterAnimController));
		CharacterSel arrow = Make<CharacterSel>("ArrowRight");
		arrow.Cha1 = riders[0];
		arrow.Cha2 = riders[1];
		arrow.Cha3 = riders[2];
		arrow.Cha4 = riders[3];
		Host.Run(Frame);

		Assert.Equal("1", Host.Find("Ridden").animation.playing);
		Assert.Equal("idle1", riders[0].animation.playing);
		Host.Run(2);
		Assert.Equal("idle2", riders[0].animation.playing);
		// The right arrow leaves only the second of the four riders shown.
		Host.Click(arrow.gameObject);
		Assert.Equal(new[] { false, true, false, false }, riders.Select(rider => rider.activeSelf));
		Host.Click(Make("Character1", typeof(OnBtnClick)));
		Host.Run(Frame);
		Assert.Equal("LevelSelection", Loading.Levelname);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void LockedBikesAndRidersDoNothingUntilBoughtAndTheirLocksThenHide()
	{
		GameObject bike = Make("Bike3", typeof(OnBtnClick));
		GameObject rider = Make("Character4", typeof(OnBtnClick));
		// Before any purchase, the third bike and fourth rider load nothing.
		Host.Click(bike);
		Host.Click(rider);
		Assert.DoesNotContain(Host.Printed, line => line.StartsWith("LoadLevel"));

		Buy(2);
		// Range(2, 4) makes Lock2 to Lock5. After the bikes pack, these and rider locks 2 to 4
		// hide, and Bike3 and Character4 store 2 and 3.
		GameObject[] bikeLocks = Enumerable.Range(2, 4).Select(i => Make("Lock" + i)).ToArray();
		Make("BikeLocks", typeof(CheckBikeLocks));
		CheckCharacterLocks riderLocks = Make<CheckCharacterLocks>("RiderLocks");
		riderLocks.Lock2 = Make("RiderLock2");
		riderLocks.Lock3 = Make("RiderLock3");
		riderLocks.Lock4 = Make("RiderLock4");
		Host.Run(Frame);
		Assert.All(bikeLocks.Concat(new[] { riderLocks.Lock2, riderLocks.Lock3, riderLocks.Lock4 }), lockSign => Assert.False(lockSign.activeSelf));
		Host.Click(bike);
		Host.Click(rider);
		Assert.Equal(2, StaticVariables.bikeNumber);
		Assert.Equal(3, StaticVariables.characterNumber);
	}

	[Fact]
	public void LevelButtonsSaveTheLevelAndOpenItsSceneThroughLoading()
	{
		GameObject levels = Make("LevelsParent");
		// The arrow moves LevelsParent one 15-unit page left within 0.6 s. "01" then saves
		// CurrentLevel 1 and names Theme1_Level1.
		Host.Click(Make("ArrowRight", typeof(LevelBtns)));
		Host.Run(0.6f);

		Assert.Equal(-15, levels.transform.position.x);
		Host.Click(Make("01", typeof(OnBtnClick)));
		Host.Run(Frame);
		Assert.Equal(1, Pref("CurrentLevel"));
		Assert.Equal("Theme1_Level1", Loading.Levelname);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void LevelTwelveOnceBoughtIsTheThirdThemesSecondLevel()
	{
		GameObject twelve = Make("12", typeof(OnBtnClick));
		Host.Click(twelve);
		// While locked, level 12 saves no CurrentLevel. Range(2, 14) makes Lock2 to Lock15, all
		// hidden once the levels pack is bought.
		Assert.False(PlayerPrefs.HasKey("CurrentLevel"));

		Buy(1);
		GameObject[] locks = Enumerable.Range(2, 14).Select(i => Make("Lock" + i)).ToArray();
		Make("Locks", typeof(CheckLevelLocks));
		Host.Run(Frame);
		Assert.All(locks, lockSign => Assert.False(lockSign.activeSelf));
		Host.Click(twelve);
		Assert.Equal(12, Pref("CurrentLevel"));
		Assert.Equal("Theme3_Level2", Loading.Levelname);
	}

	[Fact]
	public void StorePagesSlideBetweenTheirThreeStops()
	{
		GameObject pages = Make("BuyPages");
		GameObject next = Make("Next", typeof(StoreBtns));
		// The stops are 0, −15 and −30, so the third press stays at −30 and Previous returns to
		// −15.
		for (int i = 0; i < 3; i++)
		{
			Host.Click(next);
			Host.Run(0.6f);
		}

		Assert.Equal(-30, pages.transform.position.x);
		Host.Click(Make("Previous", typeof(StoreBtns)));
		Host.Run(0.6f);
		Assert.Equal(-15, pages.transform.position.x);
	}

	[Fact]
	public void ThemeAndLevelChoiceOpensAnUnlockedLevelAfterTheLoadingScreen()
	{
		// This camera is Camera.main for the PressGui calls. Three NEXT presses end at theme index
		// 2, and BACK gives 1.
		GuiCamera(typeof(WorldThemeSelction));
		GameObject next = Button("NEXT", 0.8f, 0.5f);
		Press(next);
		Press(next);
		Press(next);
		Assert.Equal(2, StaticVariables.currentTheme);
		PressGui("BACK");
		Assert.Equal(1, StaticVariables.currentTheme);
		PressGui("THEME");
		Assert.Equal("LevelSelection", Application.loadedLevelName);

		PressGui("Level1");
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		// With menuLoaded set, the loader waits: it still shows LoadingScene at 1.9 s, and by 2.1
		// s it opens Theme2_Level1, with theme index 1 named from one.
		StaticVariables.menuLoaded = true;
		Make("Loader", typeof(LoadLevel));
		Host.Run(1.9f);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("Theme2_Level1", Application.loadedLevelName);
		// RETRY there names the same level for Loading.
		PressGui("RETRY");
		Assert.Equal("Theme2_Level1", Loading.Levelname);
	}

	[Theory]
	[InlineData(true, "LevelSelection")]
	[InlineData(false, "Menu")]
	public void LoadingSceneFallsBackForALockedLevelOrAMenuThatNeverRan(bool menuLoaded, string opened)
	{
		// With menuLoaded set and levelNumber 1, the loader goes to LevelSelection; with neither,
		// it goes to Menu. Both happen within 2.1 s.
		StaticVariables.menuLoaded = menuLoaded;
		StaticVariables.levelNumber = menuLoaded ? 1 : 0;
		Make("Loader", typeof(LoadLevel));
		Host.Run(2.1f);

		Assert.Equal(opened, Application.loadedLevelName);
	}

	[Fact]
	public void LockedLevelsOpenNothing()
	{
		// With nothing bought, neither the GUI Level2 button nor "05" loads a scene.
		PressGui("Level2");
		Host.Click(Make("05", typeof(OnBtnClick)));

		Assert.DoesNotContain(Host.Printed, line => line.StartsWith("LoadLevel"));
	}

	[Fact]
	public void LevelSelectionShowsTheThemesImagesAndLocksOnTwoPages()
	{
		// Theme index 1 draws from _T2Images, so the sixth image is Second5.
		StaticVariables.currentTheme = 1;
		LevelSelection screen = Make<LevelSelection>("LevelSelction");
		screen._locks = Textures("Lock", 5);
		screen._levelNames = Textures("Name", 5);
		screen._targetLevelsImages = Textures("Image", 6);
		screen._T1Images = Art("First");
		screen._T2Images = Art("Second");
		screen._T3Images = Art("Third");
		screen._prev = Button("PRE_LEV", 0.2f, 0.5f).guiTexture;
		screen._next = Button("NEXT_LEV", 0.8f, 0.5f).guiTexture;
		screen._text = new[] { Make<GUIText>("Title") };
		Host.Run(Frame);

		Assert.Equal("Second5", screen._targetLevelsImages[5].texture.name);
		Assert.Equal(new[] { false, true, true, false, false }, screen._locks.Select(l => l.enabled));
		Assert.Equal(32, screen._text[0].fontSize);
		// The first page shows locks 1 and 2. NEXT_LEV shows locks 3 and 4, turns the back button
		// on and the next button off.
		PressGui("NEXT_LEV");
		Assert.Equal(new[] { false, false, false, true, true }, screen._locks.Select(l => l.enabled));
		Assert.True(screen._prev.enabled);
		Assert.False(screen._next.enabled);
		Host.Run(1.5f);
		// Back on the first page there are three images with the fourth at alpha 0, three names,
		// and the first page's locks.
		PressGui("PRE_LEV");
		Host.Run(1);
		Assert.Equal(new[] { true, true, true, false, false, false }, screen._targetLevelsImages.Select(i => i.enabled));
		Assert.Equal(0, screen._targetLevelsImages[3].color.a);
		Assert.Equal(new[] { true, true, true, false, false }, screen._levelNames.Select(n => n.enabled));
		Assert.Equal(new[] { false, true, true, false, false }, screen._locks.Select(l => l.enabled));
	}

	[Fact]
	public void TurntableSpinsToTheNextBikeWhichWonCoinsBuyAndSelectPicks()
	{
		// The coins from the win pay the 5000 the second bike costs, leaving the coin text at 0.
		WinLevel(7000, 0, Frame);
		Application.LoadLevel("BikeSelection");
		Host.Run(Frame);

		RotateObjectByUser table = Turntable(true, 5);
		Host.Run(Frame);
		Quaternion start = table.transform.GetChild(0).rotation;
		// A 5-pixel drag turns the model, the table's first child, within half a second.
		Host.Touch(TouchPhase.Moved, 5, 0);
		Host.Run(0.5f);
		Assert.NotEqual(start.eulerAngles.y, table.transform.GetChild(0).eulerAngles.y);
		// Next shows item 1, locked at 5000. Buying sets it in unlockedBikes and in the saved
		// five-entry UnlockedBikes list, and Select makes it the bike with the tick shown.
		Press(table._next.gameObject);
		Host.Run(1.6f);
		Assert.True(table._items[1].activeSelf);
		Assert.True(table._lockSymbol.activeSelf);
		Assert.Equal("5000", table._itemCost.text);
		Press(table._buyItem.gameObject);
		Assert.Equal(1, StaticVariables.unlockedBikes[1]);
		Assert.Equal(new[] { 1, 1, 0, 0, 0 }, StaticVariables.LoadUnlocked("UnlockedBikes", 5));
		Assert.Equal("0", table._coinText.text);
		Press(table._select.gameObject);
		Assert.Equal(1, StaticVariables.bikeNumber);
		Assert.True(table._selectSymbol.enabled);
	}

	[Fact]
	public void TurntableArrowsLeaveTheScreenAtEitherEndOfTheList()
	{
		RotateObjectByUser table = Turntable(false, 2);
		Host.Run(1.1f);
		// This press hits PREV_ITEM on the first item, which stays shown.
		PressAt(0.2f * Screen.width, 0.5f * Screen.height);
		Host.Run(1.6f);

		Assert.True(table._items[0].activeSelf);
		// On the last of two items the next arrow moves to x 1.8, off the right of the screen;
		// prev brings item 0 back.
		Press(table._next.gameObject);
		Host.Run(1.6f);
		Assert.True(table._items[1].activeSelf);
		Assert.Equal(1.8f, table._next.transform.position.x, 3);
		Press(table._prev.gameObject);
		Host.Run(1.6f);
		Assert.True(table._items[0].activeSelf);
	}

	[Fact]
	public void BuyingWithoutEnoughCoinsChangesNothing()
	{
		// With no coins, buying character 1 leaves it locked and the coin pref at 0.
		Make<PurchaseItem>("Shop").BuyItem(1, false);

		Assert.Equal(0, StaticVariables.unlockedCharacters[1]);
		Assert.Equal(0, Pref("TotalCoins"));
	}

	[Fact]
	public void CoinStoreSlidesItsPacksAndHidesTheNoAdsPackOnceBought()
	{
		PressGui("GETCOINS");
		Assert.Equal("PurchaseStore", Application.loadedLevelName);

		// With no ads bought, that pack's button BUY0 is hidden.
		Buy(0);
		PurchseStore store = GuiCamera(typeof(PurchseStore)).GetComponent<PurchseStore>();
		store._packs = Textures("Pack", 6);
		store._frames = Textures("Frame", 2);
		store._buy = Textures("BUY", 6);
		store._next = Button("NEXT_STOREITEM", 0.9f, 0.1f).guiTexture;
		store._back = Button("PREV_STOREITEM", 0.6f, 0.1f).guiTexture;
		Host.Run(Frame);
		Assert.False(Host.Find("BUY0").activeSelf);
		// One next press and 1.1 s lift packs 0 to 2 up to 1.4 and bring packs 3 to 5 down to
		// 0.405, with buy button 4 on.
		Press(store._next.gameObject);
		Host.Run(1.1f);
		Assert.Equal(new[] { 1.4f, 1.4f, 1.4f, 0.405f, 0.405f, 0.405f }, store._packs.Select(pack => pack.transform.position.y));
		Assert.True(store._buy[4].enabled);
	}

	/// <summary>
	/// Each name is the prefix plus an index from 0, which is what Host.Find looks up, as with
	/// BUY0.
	/// </summary>
	static GUITexture[] Textures(string name, int count) => Enumerable.Range(0, count).Select(i => Make<GUITexture>(name + i)).ToArray();

	/// <summary>
	/// Six textures a theme, each named prefix plus index, so a shown image's name tells its theme.
	/// </summary>
	static Texture[] Art(string name) => Enumerable.Range(0, 6).Select(i => new Texture { name = name + i }).ToArray();

	/// <summary>
	/// A turntable of bikes or riders with its model, items and buttons.
	/// </summary>
	static RotateObjectByUser Turntable(bool bike, int items)
	{
		// Model is the first child, whose rotation the drag test reads. The GUI camera with its
		// ClickEventManager is made last.
		GameObject table = Make("Turntable", typeof(PurchaseItem));
		Make("Model").transform.parent = table.transform;
		RotateObjectByUser turntable = table.AddComponent<RotateObjectByUser>();
		turntable.bike = bike;
		turntable._items = Enumerable.Range(0, items).Select(i => Make("Item" + i)).ToArray();
		turntable._names = Enumerable.Range(0, items).Select(i => Make("ItemName" + i)).ToArray();
		turntable._powerBars = Enumerable.Range(0, items).Select(i => Make("Power" + i)).ToArray();
		turntable._next = Button("NEXT_ITEM", 0.8f, 0.5f).guiTexture;
		turntable._prev = Button("PREV_ITEM", 0.2f, 0.5f).guiTexture;
		turntable._buyItem = Button("BUY BOTTON", 0.5f, 0.2f).guiTexture;
		turntable._select = Button("SELECT", 0.5f, 0.8f).guiTexture;
		turntable._selectSymbol = Make<GUITexture>("Tick");
		turntable._coinText = Make<GUIText>("Coins");
		turntable._itemCost = Make<GUIText>("Cost");
		turntable._lockSymbol = Make("Lock");
		turntable._particleEffect = Make("Sparks");
		GuiCamera();
		return turntable;
	}
}
