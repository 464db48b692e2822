/*
 * Exercises menu scene "One" and game scene "Two" by starting them with Engine.Start, advancing
 * time with Engine.Frame and Engine.Run, faking touches and buttons through Scenes, then checking
 * scene objects, score, PlayerPrefs and captured console lines. Engine, Input, PlayerPrefs,
 * Console and PlayGamesPlatform.signedIn are static and shared by every test, which is why the
 * assembly runs tests one at a time. Each test begins with Menu, Game or Engine.Start so it works
 * on a freshly built scene. Game narrows scene "Two" to a single hazard, and SendOnce lets exactly
 * that hazard go out.
 */
using System;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives scenes "One" and "Two" as example/ builds them, through the engine stand-in's frames.
public class GameTests {
	/// <summary>
	/// Runs once before any test, so Engine.scenes already has the "One" and "Two" entries that
	/// Engine.Start and Game look up.
	/// </summary>
	static GameTests() { Scenes.Register(); }

	/// <summary>
	/// Collects everything written to Console while run executes; the finally puts the old writer
	/// back even when run throws, so later tests still print normally.
	/// </summary>
	static string Output(Action run) {
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try { run(); } finally { Console.SetOut(console); }
		return output.ToString();
	}

	static GameObject Find(string name) => GameObject.Find(name);
	static T Get<T>(string name) => Find(name).GetComponent<T>();
	static stickManagerScript Manager => Get<stickManagerScript>("Manager");
	static int Score => Get<scoreScript>("Manager").score;
	/// <summary>
	/// Tests give thumb positions in world units; the main camera converts them to the screen point
	/// Scenes.Hold expects.
	/// </summary>
	static void HoldAt(float x, float y) => Scenes.Hold(Camera.main.WorldToScreenPoint(new Vector3(x, y)));

	// Scene "Two" with only the named hazard to send.
	static GameObject Game(string hazard) {
		// Wraps the registered builder so each build of "Two" keeps only the hazard with the given
		// name; if no name matches, Array.Find yields null and the array holds that null.
		var build = Engine.scenes["Two"];
		Engine.scenes["Two"] = () => {
			build();
			Manager.hazards = new[] { Array.Find(Manager.hazards, h => h.name == hazard) };
		};
		// Restores the full builder even if starting fails, so other tests see every hazard.
		try { Engine.Start("Two"); } finally { Engine.scenes["Two"] = build; }
		return Manager.hazards[0];
	}

	// The first hazard goes out and no other follows.
	static void SendOnce() {
		// One frame lets the manager send its first hazard; setting itsTimeToEnd afterwards keeps
		// it from sending another.
		Engine.Frame();
		Manager.itsTimeToEnd = true;
	}

	static void Menu() {
		Engine.Start("One");
		// Four seconds of the menu intro pass before any button is pressed.
		Engine.Run(4);
	}

	[Fact]
	public void MenuIntroGrowsTheHoleThenShowsTheCharacter() {
		Engine.Start("One");
		Engine.Run(1);
		// One second in, the hole's scale is between .4 and .6 and the character is not out yet.
		Assert.InRange(Find("blackHole").transform.localScale.x, .4f, .6f);
		Assert.Null(Find("character"));
		Engine.Run(1);
		Assert.Equal(Color.black, Camera.main.backgroundColor);
		Assert.Null(Find("blackHole"));
		Engine.Run(2.5f);
		Assert.Equal(6, Find("character").transform.localScale.x);
	}

	[Fact]
	public void PlayFadesTheHoleInShrinksItAndLoadsTwo() {
		Menu();
		Scenes.button("Play");
		Assert.Equal(Color.red, Camera.main.backgroundColor);
		Engine.Run(.5f);
		// Timeline after Play: hole fully opaque at .5 s, shrinking by 2 s, scene "Two" loaded by
		// 3.5 s.
		Assert.Equal(1, Get<Image>("blackHole").color.a);
		Assert.Null(Find("character"));
		Engine.Run(1.5f);
		Assert.InRange(Find("blackHole").transform.localScale.x, .1f, .4f);
		Engine.Run(1.5f);
		Assert.Equal("Two", Engine.scene);
	}

	[Fact]
	public void RateAndMoreOpenTheirPages() {
		Menu();
		var said = Output(() => { Scenes.button("Rate"); Scenes.button("More"); });
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.game", said);
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Example+Studio", said);
	}

	[Fact]
	public void InfoShowsAndCloseHidesTheBoxEachWithAnAd() {
		Menu();
		Assert.Equal("ad interstitial", Output(() => Scenes.button("Info")).Trim());
		Assert.NotNull(Find("infoBox"));
		Assert.Equal("ad interstitial", Output(() => Scenes.button("Info Close")).Trim());
		Assert.Null(Find("infoBox"));
	}

	[Fact]
	public void LeadShowsTheBoardOnlyWhenSignedIn() {
		// Signed out, the menu logs a failed sign-in and stores gpgsLogin as 0; the default of -1
		// tells an unset key from a stored 0.
		Assert.Contains("sign-in failed", Output(Menu));
		Assert.Equal(0, PlayerPrefs.GetInt("gpgsLogin", -1));
		var said = Output(() => Scenes.button("Lead"));
		Assert.Contains("sign-in failed", said);
		Assert.DoesNotContain("leaderboard", said);
		// The flag is static, so the finally resets it and other tests stay signed out.
		PlayGamesPlatform.signedIn = true;
		try {
			Menu();
			Assert.Equal(1, PlayerPrefs.GetInt("gpgsLogin"));
			Assert.Equal("leaderboard YOUR_LEADERBOARD_ID", Output(() => Scenes.button("Lead")).Trim());
		} finally { PlayGamesPlatform.signedIn = false; }
	}

	[Fact]
	public void BackKeyQuits() {
		Menu();
		Input.keys.Add(KeyCode.Escape);
		Assert.Contains("quit", Output(Engine.Frame));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void GameIntroFadesRedToWhiteAndAsksNotToLetGo() {
		Game("chainsawLeft");
		Engine.Frame();
		Assert.True(Camera.main.backgroundColor.r >= 1 && Camera.main.backgroundColor.g < .2f);
		Assert.Null(Find("dont"));
		Engine.Run(1.1f);
		Assert.NotNull(Find("dont"));
		Engine.Run(1);
		Assert.True(Camera.main.backgroundColor.g >= 1 && Camera.main.backgroundColor.b >= 1);
		HoldAt(0, 0);
		Engine.Frame();
		Assert.Null(Find("dont"));
	}

	[Fact]
	public void ThumbFollowsTheTouchAndNoSetsItsSpinnerBack() {
		Game("chainsawLeft");
		HoldAt(1, 2);
		Engine.Run(.5f);
		var thumb = Find("thumb");
		Assert.Equal(new Vector3(1, 2), thumb.transform.position);
		// The thumb is turned red here so the check after "No" proves the colour is set back to
		// white.
		Assert.NotEqual(0, thumb.transform.rotation.z);
		thumb.renderer.material.color = Color.red;
		Scenes.Lift();
		// Three touches pause the game and hide the thumb.
		Input.touchCount = 3;
		Engine.Frame();
		Assert.Null(Find("thumb"));
		Scenes.Lift();
		Scenes.button("No");
		Engine.Frame();
		Assert.Equal(0, thumb.transform.rotation.z);
		Assert.Equal(Color.white, thumb.renderer.material.color);
	}

	[Fact]
	public void ScoreRisesWhileHeldAndNotWhilePaused() {
		Game("chainsawLeft");
		Engine.Run(.5f);
		Assert.Equal(0, Score);
		HoldAt(0, 0);
		Engine.Run(1);
		// One second held scores 50, so the score rises 50 per second while held.
		Assert.Equal(50, Score);
		Assert.Equal("50", Get<Text>("score").text);
		Input.touchCount = 3;
		Engine.Frame();
		int paused = Score;
		Engine.Run(1);
		Assert.Equal(paused, Score);
	}

	[Fact]
	public void OneHazardAtATimeAndAnotherOnceFree() {
		Engine.Start("Two");
		var hazards = Manager.hazards;
		Engine.Run(.5f);
		Assert.DoesNotContain(hazards, h => h.activeSelf);
		HoldAt(0, 0);
		Engine.Frame();
		Assert.Single(hazards, h => h.activeSelf);
		Engine.Run(1);
		Assert.Single(hazards, h => h.activeSelf);
		// Setting areWeFree lets the manager send another hazard and clear the flag; with
		// itsTimeToEnd also set no hazard goes out and the flag stays true.
		Manager.areWeFree = true;
		Engine.Frame();
		Assert.False(Manager.areWeFree);
		Manager.areWeFree = true;
		Manager.itsTimeToEnd = true;
		Engine.Frame();
		Assert.True(Manager.areWeFree);
	}

	[Fact]
	public void StickyBulletFliesToTheThumbCostsDamageOrLandsAndFades() {
		Game("pistolSticky").GetComponent<firstStickyScript>().maxBullets = 2;
		HoldAt(0, -1);
		Engine.Run(1.5f);
		// 1.5 s held at 50 per second gives 75, and the bullet hit costs 200.
		Assert.Equal(75 - 200, Score);

		Game("pistolSticky").GetComponent<firstStickyScript>().maxBullets = 2;
		HoldAt(0, -1);
		SendOnce();
		while (Find("bullet(Clone)") == null) Engine.Frame();
		Engine.Frame();
		Assert.True(Score > 0);// the bullet starts inside its gun, which is no hit
		// Moving the thumb away makes the bullet miss and leave its hole at the old point (0, -1).
		HoldAt(2, -4);
		Engine.Run(.7f);
		Assert.True(Find("bullet hole").transform.position == new Vector3(0, -1));
		Assert.InRange(Get<Renderer>("bullet hole").material.color.a, .1f, .9f);
		Engine.Run(1);
		Assert.Null(Find("bullet(Clone)"));
		Assert.True(Score > 0);
	}

	[Fact]
	public void GrenadeCostsScoreHitAndIsParkedAtThePocket() {
		Game("grenadier");
		HoldAt(0, -1);
		SendOnce();
		Engine.Run(2);
		var grenade = Find("grenade");
		// The 101 is from the time held; the grenade hit costs 500.
		Assert.Equal(101 - 500, Score);
		Assert.NotNull(Find("explosion(Clone)"));
		Engine.Run(1.5f);
		Assert.False(grenade.GetComponent<grenadeScript>().freeFall);
		Assert.Equal(Find("pocket").transform.position, grenade.transform.position);
	}

	[Fact]
	public void MinigunSweepsItsTargetRoundAndFiresMaxBullets() {
		Game("minigun").GetComponent<minigunScript>().maxBullets = 5;
		var sweep = Get<theFull360>("minigun center");
		HoldAt(0, -1);
		SendOnce();
		Engine.Run(1);
		Assert.True(sweep.charge);
		// The sweep's radius matches the thumb's distance from the origin: (0, -1) is 1 away, as
		// are the bullet holes below.
		Assert.Equal(1, sweep.radius, 3);
		Engine.Run(.3f);
		Assert.Equal(5, Engine.active.Count(o => o.name == "minigunBullet(Clone)"));
		Engine.Run(.2f);
		Assert.All(Engine.active.Where(o => o.name == "minigunBullet hole"), hole => Assert.Equal(1, hole.transform.position.magnitude, 2));
		Engine.Run(2);
		Assert.False(sweep.charge);
		// The sweep ends one full turn past its start: 90 - 360 = -270.
		Assert.Equal(90 - 360, sweep.degrees);
	}

	[Fact]
	public void LaserCostsAThousandAndFreesTheManagerAtTheCrawlback() {
		var laser = Game("laser");
		HoldAt(0, -1);
		Engine.Run(2.5f);
		// 2.5 s held at 50 per second is 125, less 1000 for the laser.
		Assert.Equal(125 - 1000, Score);
		Engine.Run(1.5f);
		Assert.False(Manager.areWeFree);
		Assert.True(laser.activeSelf);
		Assert.InRange(laser.transform.position.y, 5, 5.5f);
	}

	[Fact]
	public void NinjaStarCostsAThousandAndSwitchesOffItsChainsaw() {
		var chainsaw = Game("chainsawLeft");
		HoldAt(0, 0);
		SendOnce();
		Assert.True(chainsaw.activeSelf);
		// Holding here switches the chainsaw off and frees the manager; the next hold point costs
		// 1000, so 8 becomes 8 - 1000.
		HoldAt(-2.8f, -2.5f);
		Engine.Run(.1f);
		Assert.False(chainsaw.activeSelf);
		Assert.True(Manager.areWeFree);
		Assert.Equal(6, Score);
		HoldAt(-1.5f, -2.9f);
		Engine.Run(.04f);
		Assert.Equal(8 - 1000, Score);
	}

	[Fact]
	public void TauntBubbleGreetsBySeenHighScoreThenTauntsAtRandom() {
		// Runs twice: with no high score the bubble greets with the first taunt, otherwise with
		// the second; later taunts come only from the rest of the list.
		foreach (var highScore in new[] { 0, 10 }) {
			Game("chainsawLeft");
			PlayerPrefs.SetInt("HighScore", highScore);
			var taunts = Get<bubbleScript>("taunter").listOfTaunts;
			HoldAt(0, 0);
			Engine.Run(2.9f);
			Assert.Null(Find("bubble"));
			Engine.Run(.2f);
			Assert.NotNull(Find("head"));
			Assert.Equal(taunts[highScore == 0 ? 0 : 1], Get<Text>("taunt").text);
			Engine.Run(4);
			Assert.Contains(Get<Text>("taunt").text, taunts.Skip(2));
		}
	}

	[Fact]
	public void PauseWithThreeFingersAndItsButtons() {
		Game("chainsawLeft");
		HoldAt(0, 0);
		Engine.Frame();
		Input.touchCount = 3;
		Engine.Frame();
		Assert.NotNull(Find("pauseBox"));
		// Pausing sets both itsTimeToEnd and isPaused; "No" clears them and closes every box.
		Assert.True(Manager.itsTimeToEnd && Get<yUNoPressScript>("Manager").isPaused);
		Scenes.button("Help");
		Assert.NotNull(Find("helpBox"));
		Scenes.Lift();
		Engine.Frame();
		Scenes.button("No");
		Engine.Frame();
		Assert.Null(Find("pauseBox"));
		Assert.Null(Find("helpBox"));
		Assert.Null(Find("endBox"));
		Assert.False(Manager.itsTimeToEnd || Get<scoreScript>("Manager").pausedScreen);
		HoldAt(0, 0);
		Input.touchCount = 3;
		Engine.Frame();
		Scenes.button("Yes");
		Engine.Run(1);
		// "Yes" fades the red image to full alpha in one second, then scene "One" is loaded by 2.1
		// s.
		Assert.Equal(1, Get<Image>("red").color.a, 2);
		Engine.Run(1.1f);
		Assert.Equal("One", Engine.scene);
	}

	[Fact]
	public void LettingGoEndsTheRoundAndKeepsABeatenHighScore() {
		Game("chainsawLeft");
		HoldAt(0, 0);
		Engine.Run(1);
		Scenes.Lift();
		Engine.Frame();
		Assert.NotNull(Find("endBox"));
		Assert.True(Manager.itsTimeToEnd);
		// One second held saves 50 as the high score; the next round's half second scores only 25,
		// so 50 is kept.
		Assert.Equal(50, PlayerPrefs.GetInt("HighScore"));
		Scenes.button("Restart");
		Engine.Run(2.1f);
		Assert.Equal("Two", Engine.scene);
		HoldAt(0, 0);
		Engine.Run(.5f);
		Scenes.Lift();
		Engine.Frame();
		Assert.Equal(50, PlayerPrefs.GetInt("HighScore"));
		Scenes.button("Menu");
		Engine.Run(2.1f);
		Assert.Equal("One", Engine.scene);
	}
}
