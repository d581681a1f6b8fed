/*
 * Checks loading user levels from a local GameServer that serves levels.json, the JSONObject
 * parser, and the screen-fitting layout. Setting HttpClient's default proxy to the server's port
 * routes the parser's requests there; the other tests need no network.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Boomlagoon.JSON;
using Stubs;
using UnityEngine;
using Xunit;

/// <summary>
/// The user levels from the game's server, the JSON they come in, and screen fitting.
/// </summary>
public class OnlineTests : GameTest
{
	[Fact]
	public void UserLevelsLoadPageByPageWithTheDailyChallengeAndLoadAgain()
	{
		// Port 0 lets the server take a free port, which it returns.
		int port = GameServer.Start(0, Path.Combine(AppContext.BaseDirectory, "levels.json"));
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
		Make("Parser", typeof(MironoJsonListParser));
		Host.Run(0.1f);

		Assert.Equal(new[] { "Canyon Leap", "Loop Alley", "Night Ramp" }, MironoJsonListParser.AllUserLevelsList.Select(level => level.levelname));
		Assert.Equal(new[] { 3, 2, 0 }, MironoJsonListParser.AllUserLevelsList.Select(level => level.stars));
		Assert.Equal("Canyon Leap", MironoJsonListParser.dailyChallengelevelName);
		Assert.Contains("mirono all list data loading done..", Host.Printed);
		// Loading again leaves three levels, not six.
		MironoJsonListParser.getAllUserLevelData();
		Host.Run(0.1f);
		Assert.Equal(3, MironoJsonListParser.AllUserLevelsList.Count);

		// The round trip keeps the user name, and played stays the string "17".
		LVO copy = MironoJsonListParser.StrToObject<LVO>(MironoJsonListParser.ObjectToStr(MironoJsonListParser.AllUserLevelsList[1]));
		Assert.Equal("tariq", copy.uname);
		Assert.Equal("17", copy.played);
		Assert.Matches("^[A-Z]{5}$", MironoJsonListParser.RandomString(5));
	}

	[Fact]
	public void JsonReadsNestedValuesAndRejectsTextThatIsNoObject()
	{
		JSONObject json = JSONObject.Parse("{\"alldata\":[{\"uname\":\"a\\\"b\",\"stars\":3}],\"ok\":true,\"none\":null}");

		Assert.Equal("a\"b", json.GetArray("alldata")[0].Obj.GetString("uname"));
		Assert.Null(json.GetArray("alldata")[0].Obj.GetString("stars"));
		Assert.Null(json.GetArray("ok"));
		Assert.Null(json.GetString("missing"));
		Assert.Equal("{\"alldata\":[{\"uname\":\"a\\u0022b\",\"stars\":3}],\"ok\":true,\"none\":null}", json.ToString());
		Assert.Null(JSONObject.Parse("{\"alldata\":"));
		Assert.Null(JSONObject.Parse("[1]"));
		Assert.Equal(2, Host.Printed.Count(line => line.StartsWith("ERROR: ")));
	}

	[Fact]
	public void StrToObjectRefusesEmptyInput()
	{
		Exception refused = Assert.Throws<Exception>(() => MironoJsonListParser.StrToObject<LVO>(""));

		Assert.Equal("_data is null or empty", refused.Message);
	}

	[Fact]
	public void ScreenFittingScalesButtonsWithTheWidthAndStretchesTheBackground()
	{
		// At 1920 wide the 256 × 128 button grows 1.5 times to 384 × 192, centred at (−192, −96).
		// The bg-tagged texture covers the whole 1920 × 1080 screen.
		Host.SetScreen(1920, 1080);
		FixItFit fit = Make<FixItFit>("Screens");
		fit.verticalslider = Make("Slider");
		GUITexture button = Make<GUITexture>("Button");
		button.pixelInset = new Rect(0, 0, 256, 128);
		button.transform.parent = fit.transform;
		GUITexture background = Make<GUITexture>("Background");
		background.tag = "bg";
		background.transform.parent = fit.transform;
		Host.Run(Frame);

		Assert.Equal(new Rect(-192, -96, 384, 192), button.pixelInset);
		Assert.Equal(new Rect(-960, -540, 1920, 1080), background.pixelInset);
	}
}
