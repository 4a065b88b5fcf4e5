/*
 * Checks the menu buttons through simulated clicks on a freshly built scene. Each test reads the
 * printed log, the stored prefs and the x positions of the panels. The constructor's Start has
 * already run once, so each test begins after the first-run defaults are written.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	/// <summary>
	/// Find skips hidden objects, so asking for a hidden name throws instead of giving a position.
	/// </summary>
	float[] X (params string[] names) { return names.Select(name => GameObject.Find(name).transform.position.x).ToArray(); }

	[Fact]
	public void StartWritesTheDefaultsOnlyOnTheFirstRun () {
		Assert.Contains("Interstitial ad loaded", output.ToString());
		Assert.Contains("FB Initialized", output.ToString());
		Assert.Equal("false", PlayerPrefs.GetString("isGravity"));
		Assert.Equal(1, PlayerPrefs.GetInt("level", 0));
		Assert.Equal("true", PlayerPrefs.GetString("Init"));
		// Init is already "true", so a second Start leaves the saved level at 2 instead of
		// resetting it to 1.
		PlayerPrefs.SetInt("level", 2);
		Engine.Send("Start");
		Assert.Equal(2, PlayerPrefs.GetInt("level", 0));
	}

	[Fact]
	public void HoldingCClearsThePrefsUntilTheNextStart () {
		// A frame without C leaves the prefs alone.
		Engine.Frame(0.1f);
		Assert.Equal("true", PlayerPrefs.GetString("Init"));
		Engine.Frame(0.1f, KeyCode.C);
		Assert.Contains("ddCC", output.ToString());
		// After the clear, missing keys read as "" for strings and as the given default (0) for
		// ints.
		Assert.Equal("", PlayerPrefs.GetString("Init"));
		Assert.Equal(0, PlayerPrefs.GetInt("level", 0));
		Engine.Send("Start");
		Assert.Equal("true", PlayerPrefs.GetString("Init"));
		Assert.Equal(1, PlayerPrefs.GetInt("level", 0));
	}

	[Fact]
	public void EachLinkOpensItsOwnAddress () {
		string tweet = "Open URL: https://twitter.com/intent/tweet?text=Let%27s%20play%20Who%20Am%20I%3F%20Christmas%20Edition.%20Get%20it%20FREE%20for%20phones%20and%20tablets%21%20%20https%3A%2F%2Fapp.example%2Fwhoami&lang=en";
		// Trim strips the newline that Debug.Log writes.
		Assert.Equal(tweet, Click("GameCenter").Trim());
		Assert.Equal(tweet, Click("GameCenter2").Trim());
		string[] links = { "Websiteicon", "talmeno.example", "Rate", "id914269950", "crosspromomd", "moviestar", "crosspromovp", "pokemonstars",
			"crosspromowisp", "popstars", "crosspromoheli", "helipixel", "crosspromoemc", "id931446335" };
		// The array holds pairs: a button name, then a substring its address must contain, so the
		// loop steps by 2.
		for (int i = 0; i < links.Length; i += 2) Assert.Contains(links[i + 1], Click(links[i]));
	}

	[Fact]
	public void ButtonsLoadTheirScenes () {
		// Silver picks a level at random, so 1000 clicks sample the range, which must stay within
		// 1 to 108.
		for (int i = 0; i < 1000; i++) {
			Click("silver");
			Assert.InRange(Application.loadedLevel, 1, 108);
		}
		// Restart reloads whichever level silver loaded last.
		Assert.Equal("Load scene " + Application.loadedLevel, Click("Restart").Trim());
		Assert.Equal("Load scene Play_Scene", Click("StartGame").Trim());
		Assert.Equal("Load scene Start", Click("Back").Trim());
		string home = Click("home");
		Assert.Contains("Load scene test2_scene", home);
		Assert.Contains("Interstitial ad loaded", home);
	}

	[Fact]
	public void SettingsPanelMovesInAndOutAndSavesTheChoices () {
		string[] moved = { "box", "StartGame", "GUI_text", "silver", "GameCenter", "Website" };
		Click("setting");
		Assert.Equal(new[] { 0f, 10f, 10f, 20f, 20f, 20f }, X(moved));
		Click("back");
		Assert.Equal(new[] { 20f, 0f, 0f, 4.6f, 5.27f, 4.9f }, X(moved));
		Click("Level2");
		Assert.Equal(2, PlayerPrefs.GetInt("level", 0));
		Click("Level1");
		Assert.Equal(1, PlayerPrefs.GetInt("level", 0));
		Click("tilt");
		Assert.Equal("true", PlayerPrefs.GetString("isGravity"));
		Click("touch");
		Assert.Equal("false", PlayerPrefs.GetString("isGravity"));
	}

	[Fact]
	public void ReviewsPanelClosesOnTheLoadedInterstitial () {
		Click("Reviews");
		Assert.Equal(new[] { -0.36f, 10f, 10f }, X("box2", "StartGame", "GUI_text"));
		Assert.Contains("Interstitial ad shown", Click("back2"));
		Assert.Equal(new[] { 20f, 0f, 0f }, X("box2", "StartGame", "GUI_text"));
		// Showing the ad clears its loaded flag and nothing reloads it, so a second back2 shows no
		// ad.
		Assert.DoesNotContain("Interstitial ad shown", Click("back2"));
	}

	[Fact]
	public void ANameNoBranchKnowsDoesNothing () {
		// back3 is not among the scene's buttons and has no wired fields, so clicking it prints
		// nothing.
		new GameObject("back3").AddComponent<AllGUI>();
		Assert.Equal("", Click("back3"));
	}
}
