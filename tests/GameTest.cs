using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Prime31;
using Stubs;
using UnityEngine;
using Xunit;

// The engine is one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a new engine and the game's statics as they start; the helpers build what a
/// scene would hold, as the example host does.
/// </summary>
public abstract class GameTest
{
	protected const float Frame = 1 / 60f;

	/// <summary>
	/// The game's static fields as they start, taken before any test runs.
	/// </summary>
	static readonly Dictionary<FieldInfo, object> start = typeof(GameConfigs).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral && !f.IsInitOnly)
		.ToDictionary(f => f, f => f.GetValue(null));

	protected GameTest()
	{
		Host.Reset();
		foreach (KeyValuePair<FieldInfo, object> field in start)
			field.Key.SetValue(null, field.Value is Array ? ((Array)field.Value).Clone() : field.Value is IList ? Activator.CreateInstance(field.Value.GetType()) : field.Value);
	}

	protected static GameObject Make(string name, params Type[] parts)
	{
		GameObject made = new GameObject(name);
		foreach (Type part in parts)
			made.AddComponent(part);
		return made;
	}

	protected static T Make<T>(string name) where T : Component => Make(name, typeof(T)).GetComponent<T>();

	/// <summary>
	/// A GUI button, 100 pixels square, centred at that fraction of the screen.
	/// </summary>
	protected static GameObject Button(string name, float x, float y)
	{
		GameObject button = Make(name, typeof(GUITexture));
		button.transform.position = new Vector3(x, y, Host.Objects.Count());
		button.guiTexture.pixelInset = new Rect(-50, -50, 100, 100);
		return button;
	}

	protected static GameObject GuiCamera(params Type[] parts)
	{
		GameObject camera = Make("Main Camera", new[] { typeof(Camera), typeof(ClickEventManager) }.Concat(parts).ToArray());
		camera.tag = "MainCamera";
		return camera;
	}

	/// <summary>
	/// A mouse press on the middle of the button in the next frame, and that frame.
	/// </summary>
	protected static void Press(GameObject button)
	{
		Rect rect = button.guiTexture.GetScreenRect();
		PressAt(rect.x + rect.width / 2, rect.y + rect.height / 2);
	}

	protected static void PressAt(float x, float y)
	{
		Host.Mouse(x, y);
		Host.Run(Frame);
	}

	/// <summary>
	/// Presses a GUI button of that name through a GUI scene's camera, making either when missing
	/// (a new button gets a spot of its own in the top row).
	/// </summary>
	protected static void PressGui(string name)
	{
		if (Camera.main == null)
			GuiCamera();
		Press(Host.Find(name) ?? Button(name, 0.1f * (Host.Objects.Count() % 9 + 1), 0.95f));
	}

	/// <summary>
	/// Records the products as paid for (0 no ads, 1 levels, 2 bikes and riders, 3 all), by the names
	/// AndroidInApps asks for, and lets it read the inventory.
	/// </summary>
	protected static void Buy(params int[] products)
	{
		List<GoogleSkuInfo> asked = null;
		GoogleIABManager.queryInventorySucceededEvent += (owned, skus) => asked = skus;
		Make("InApps", typeof(AndroidInApps));
		Host.Run(Frame);
		foreach (int product in products)
			GoogleIABManager.RecordBought(asked[product].productId);
		GoogleIAB.queryInventory(asked.Select(sku => sku.productId).ToArray());
	}

	/// <summary>
	/// The level-complete screen, with the objects Gamewin looks for.
	/// </summary>
	protected static Gamewin WinScreen()
	{
		foreach (string name in new[] { "Bg", "Box", "Moregames", "Fb", "Coins", "Footerup", "Title", "LevelscoreGui" })
			Make(name, typeof(GUITexture));
		Button("Home", 0.2f, 0.5f);
		Button("Replay", 0.8f, 0.5f);
		foreach (string name in new[] { "Scorelevel", "Totallevelscore", "Timebonus", "Flipsscore", "Cash" })
			Make(name, typeof(GUIText));
		return Make("Win", typeof(AudioSource), typeof(Gamewin)).GetComponent<Gamewin>();
	}

	/// <summary>
	/// A level with that score and target time, completed that many seconds in.
	/// </summary>
	protected static void WinLevel(int levelScore, int targetTime, float seconds)
	{
		Leveltarget target = Make<Leveltarget>("Target");
		target.levelScore = levelScore;
		target.targetTime = targetTime;
		Host.Run(seconds);
		WinScreen();
		Host.Run(Frame);
	}

	protected static string Text(string name) => Host.Find(name).guiText.text;

	protected static int Pref(string key) => PlayerPrefs.GetInt(key);
}
