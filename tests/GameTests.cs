/*
 * Each test starts the built Example.dll as its own dotnet process, writes every command to its
 * standard input at once, and checks the printed text. The prefix arrays chain the commands that
 * reach each menu scene, and each one extends the one before. Timing rests on the host's 0.02 s
 * frames: "wait 9" is 450 frames, which is the moment the loading scene hands over to the main
 * menu. Shows splits the output on each show, so a test can check both a show's text and what was
 * printed after it, up to the next show.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

/// Each test runs the example, a fresh run of the game, on the commands a player would type.
public class GameTests {
	/// <summary>
	/// "press menunext" loads 02 at the end of its own frame; the second wait gives the garage's
	/// scripts time to run Start.
	/// </summary>
	static readonly string[] toGarage = { "wait 9", "press menunext", "wait 1" };
	/// <summary>
	/// A tap at 0.5, 0.4 is 400, 192 on the 800 by 480 screen, the button that picks the car at the
	/// front.
	/// </summary>
	static readonly string[] toOppGarage = [.. toGarage, "tap 0.5 0.4", "wait 1"];
	static readonly string[] toLevels = [.. toOppGarage, "tap 0.5 0.4", "wait 1"];
	/// <summary>
	/// The opponent picked along the way is what lets oppnext leave 03 for the control choice in 04
	/// after going back from the level menu.
	/// </summary>
	static readonly string[] toControls = [.. toLevels, "press levelback", "wait 1", "press oppnext", "wait 1"];
	/// <summary>
	/// Thirteen seconds outlast the race intro, which hands control to the player about 10 s after
	/// the scene loads.
	/// </summary>
	static readonly string[] toRace12 = { "wait 9", "press twelve", "wait 13" };

	static string Run (params string[] commands) {
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll")) {
			RedirectStandardInput = true, RedirectStandardOutput = true };
		using Process example = Process.Start(start);
		// The closing newline makes sure the last command is read as a line.
		example.StandardInput.Write(string.Join("\n", commands) + "\n");
		// Closing the input makes ReadLine return null, so Main's loop ends and the process exits.
		example.StandardInput.Close();
		// The output is read to its end before waiting; otherwise a full output pipe could block
		// the example while the test waits for it to exit.
		string output = example.StandardOutput.ReadToEnd();
		example.WaitForExit();
		return output;
	}

	/// The text of each show, after what was printed before the first.
	static string[] Shows (string output) { return output.Split("showing "); }

	[Fact]
	public void StartUpShowsInterstitialsThenOpensTheMainMenuAtNineSeconds () {
		// The anchors allow nothing else to be printed: 3.98 + 0.02 + 4.98 s is still the loading
		// scene, and the final 0.02 s frame loads 01.
		Assert.Matches("(?s)^scene loading\nAdMob interstitial not loaded\nshowing loading.*\nAdMob interstitial shown\nshowing loading.*\nscene 01\n$",
			Run("wait 3.98", "show", "wait 0.02", "wait 4.98", "show", "wait 0.02"));
	}

	[Fact]
	public void MainMenuShowsBannersOpensPagesAndScenesAndQuits () {
		Assert.EndsWith("scene 01\nAdMob native banner small 280x80 TOP_RIGHT\nAdMob native banner large 280x250 TOP_LEFT\nAdMob started\nAdMob banner defaultBanner 320x50 TOP_RIGHT\n"
			+ "open https://play.google.com/store/apps/developer?id=Sample+Studio\nopen https://play.google.com/store/apps/details?id=com.example.sampleapp\nscene 02\n",
			Run("wait 9", "wait 1", "press moregames", "press rateus", "press menunext"));
		// No wait is needed, because the press's own frame carries out the load.
		Assert.EndsWith("scene 12\n", Run("wait 9", "press twelve"));
		// The show after the quit is never read, so the output ends at "quit".
		Assert.EndsWith("quit\n", Run("wait 9", "wait 1", "press exitgame", "show"));
	}

	[Fact]
	public void CarGarageTurnsTheCarsAndProceedsOnlyWithAnOpenCar () {
		// Previous from car a wraps to x 3 with d moved to the front. Two nexts then put b in
		// front, and its tap stays in 02; back at a, the tap loads 03.
		string[] shows = Shows(Run([.. toGarage, "press previous", "show", "press next", "press next", "tap 0.5 0.4", "show", "press previous", "tap 0.5 0.4"]));
		Assert.Contains("x=3\n", shows[1]);
		Assert.Contains("d [Untagged] on (0, 0, 0)", shows[1]);
		Assert.Contains("GUI Label (0.35, 0, 0.3, 0.5) style 25", shows[1]);
		Assert.StartsWith("02,", shows[2]);
		Assert.Contains("car=0", shows[2]);
		Assert.Contains("b [Untagged] on (0, 0, 0)", shows[2]);
		Assert.Contains("GUI Label (0.35, 0, 0.3, 0.5) style 23", shows[2]);
		Assert.EndsWith("scene 03\n", shows[2]);
		Assert.EndsWith("scene 03\n", Run([.. toGarage, "press carnext"]));
		Assert.EndsWith("scene 01\n", Run([.. toGarage, "press carback"]));
	}

	[Fact]
	public void OpponentGarageSetsTheOpponentAndGoesOnOnceOneIsChosen () {
		// Oppnext does not leave 03 until a tap has picked an opponent; picking b records oppcar=2
		// in the level menu.
		string[] shows = Shows(Run([.. toOppGarage, "press oppnext", "press next", "show", "tap 0.5 0.4", "wait 1", "show", "press levelback", "wait 1", "press oppnext"]));
		Assert.StartsWith("03,", shows[1]);
		Assert.Contains("b [Untagged] on (0, 0, 0)", shows[1]);
		Assert.StartsWith("05,", shows[2]);
		Assert.Contains("oppcar=2", shows[2]);
		Assert.EndsWith("scene 04\n", shows[2]);
		Assert.EndsWith("scene 02\n", Run([.. toOppGarage, "press oppback"]));
		Assert.EndsWith("scene 02\n", Run([.. toOppGarage, "press back"]));
	}

	[Fact]
	public void ControlChoiceLoadsTheLevelMenuAndSetsThePlayersSteering () {
		// Tapping 0.25, 0.85 gives 200, 408, inside the first level button at 160 to 240 by 384 to
		// 432; that level loads 5 s later.
		string output = Run([.. toControls, "press steering", "wait 1", "tap 0.25 0.85", "wait 5", "wait 1", "show"]);
		Assert.Contains("scene 04\nAdMob native banner small 280x80 TOP_RIGHT\nAdMob native banner small 280x80 TOP_LEFT\nscene 05\n", output);
		Assert.Contains("player [player] on (0, 0, 0) (0, 0, 0, 1)\n  RCCCarControllerV2 steeringWheelTexture=UnityEngine.Texture2D canControl=False useAccelerometerForSteer=False steeringWheelControl=True\n", output);
	}

	[Fact]
	public void LevelMenuOffersOpenLevelsAndLoadsThePickFiveSecondsLater () {
		// The interstitial is printed during the tap's frame, so it ends the first show's text;
		// the LoadingPanel is on and no GUI is drawn until the load at 5 s.
		string[] shows = Shows(Run([.. toLevels, "show", "tap 0.25 0.85", "wait 4.98", "show", "wait 0.02"]));
		Assert.Contains("GUI Button (0.2, 0.8, 0.1, 0.1) style 0", shows[1]);
		Assert.Contains("GUI Label (0.3, 0.8, 0.1, 0.1) style 17", shows[1]);
		Assert.EndsWith("AdMob interstitial shown\n", shows[1]);
		Assert.Contains("LoadingPanel [Untagged] on", shows[2]);
		Assert.DoesNotContain("\nGUI ", shows[2]);
		Assert.EndsWith("scene 1\n", shows[2]);
		// A tap at 0.9, 0.85, which is 720, 408 on the screen, leaves the level menu for the
		// opponent garage.
		Assert.EndsWith("scene 03\n", Run([.. toLevels, "tap 0.9 0.85"]));
		Assert.EndsWith("scene 03\n", Run([.. toLevels, "press levelback"]));
	}

	[Fact]
	public void WinningRaceOneOpensCarTwoAndLevelTwoOnly () {
		// After a win on level 1, the second car is drawn without a lock label, and a level 2
		// button with style 1 appears.
		string[] shows = Shows(Run([.. toLevels, "tap 0.25 0.85", "wait 5", "wait 13", "enter player finish", "wait 0.02", "press onmenu", "wait 1", "press menunext", "wait 1",
			"press next", "show", "press next", "show", "press previous", "tap 0.5 0.4", "wait 1", "tap 0.5 0.4", "wait 1", "show"]));
		Assert.Contains("car=2", shows[1]);
		Assert.DoesNotContain("GUI Label", shows[1]);
		Assert.Contains("GUI Label (0.35, 0, 0.3, 0.5) style 24", shows[2]);
		Assert.Contains("PlayerPrefs levels=1 points=0\n", shows[3]);
		Assert.Contains("GUI Button (0.3, 0.8, 0.1, 0.1) style 1", shows[3]);
		Assert.Contains("GUI Label (0, 0.9, 0.1, 0.1) style 17", shows[3]);
	}

	[Fact]
	public void RaceIntroHandsTheCarsToThePlayerOnceTheGirlHasPlayed () {
		// The shows fall 7, 9, 10.02 and 13 s after the race loads: the slope and the second
		// camera come first, then the girl's animation. Water and land go next, along with the
		// hold on the cars, and the girl goes last.
		string[] shows = Shows(Run("wait 9", "press twelve", "wait 7", "show", "wait 2", "show", "wait 1.02", "show", "wait 2.98", "show"));
		foreach (string on in new[] { "slope [Untagged] on", "camera [Untagged] off", "camera2 [Untagged] on", "girl [Untagged] on (0, 0, 0) (0, 0, 0, 1)\n  Animator enabled=False" })
			Assert.Contains(on, shows[1]);
		Assert.Contains("girl [Untagged] on (0, 0, 0) (0, 0, 0, 1)\n  Animator enabled=True\n  girl play=0", shows[2]);
		Assert.DoesNotContain("water [", shows[3]);
		Assert.DoesNotContain("land [", shows[3]);
		Assert.DoesNotContain("canControl=False", shows[3]);
		Assert.Contains("Canvas enabled=True", shows[3]);
		Assert.Contains("girl [", shows[3]);
		Assert.DoesNotContain("girl [", shows[4]);
	}

	[Fact]
	public void PlayerFirstOverTheLineWinsTheRaceAndItsRewards () {
		string[] shows = Shows(Run([.. toRace12, "enter player finish", "wait 0.02", "show"]));
		// shows[0] holds what the finish printed, because no show came before it.
		Assert.Contains("win\nUnity Ads video shown\nAdMob native banner small 280x80 TOP_RIGHT\nAdMob native banner large 280x250 BOTTOM_LEFT\n", shows[0]);
		Assert.Contains("timeScale 0\nPlayerPrefs levels=12 points=72000\nwonpanel [Untagged] on (0, 0, 0) (0, 0, 0, 1)\nlosepanel [Untagged] off", shows[1]);
		Assert.Contains("player [player] off", shows[1]);
		Assert.Contains("opponent [opponent] off", shows[1]);
	}

	[Fact]
	public void OpponentFirstOverTheLineLosesTheRace () {
		string[] shows = Shows(Run([.. toRace12, "enter opponent finish", "wait 0.02", "show"]));
		Assert.Contains("lose\nHeyzap interstitial shown\nAdMob native banner small 280x80 TOP_RIGHT\nAdMob native banner large 280x250 BOTTOM_LEFT\n", shows[0]);
		// A loss writes no PlayerPrefs keys, so that line is left bare.
		Assert.Contains("timeScale 0\nPlayerPrefs\nwonpanel [Untagged] off (0, 0, 0) (0, 0, 0, 1)\nlosepanel [Untagged] on", shows[1]);
	}

	[Fact]
	public void RaceAfterAWinIsJudgedOnItsOwnTimes () {
		// The earlier win is not carried into the restarted race, where the opponent finishing
		// first still loses.
		string[] shows = Shows(Run([.. toRace12, "enter player finish", "wait 0.02", "press onrestart", "wait 14", "enter opponent finish", "wait 0.02", "show"]));
		Assert.Contains("wonpanel [Untagged] off (0, 0, 0) (0, 0, 0, 1)\nlosepanel [Untagged] on", shows[1]);
	}

	[Fact]
	public void PauseMenuFreezesAndResumesTheRaceAndLeavesIt () {
		// Paused, the time scale is 0 and the steering wheel texture is cleared; resuming brings
		// both back.
		string[] shows = Shows(Run([.. toRace12, "press onpause", "show", "press onresume", "show", "press onrestart", "wait 1", "press onmenu"]));
		Assert.EndsWith("StartApp ad shown\n", shows[0]);
		Assert.StartsWith("12, build index 12, timeScale 0\n", shows[1]);
		Assert.Contains("pausepanel [Untagged] on", shows[1]);
		Assert.Contains("steeringWheelTexture=null", shows[1]);
		Assert.StartsWith("12, build index 12, timeScale 1\n", shows[2]);
		Assert.Contains("pausepanel [Untagged] off", shows[2]);
		Assert.DoesNotContain("steeringWheelTexture=null", shows[2]);
		Assert.Matches("(?s)\nscene 12\n.*\nscene 01\n$", shows[2]);
	}

	[Fact]
	public void WheelCopiesTheTyresRotation () {
		// The rotation is set on the tyre, and the frame that follows copies it to the wheel.
		Assert.Contains("wheel [Untagged] on (0, 0, 0) (0, 0.6, 0, 0.8)", Run("wait 9", "press twelve", "turn tyre 0 0.6 0 0.8", "show"));
	}

	[Fact]
	public void AdsPanelShowsEachNetworksAd () {
		// The first AppLovin press finds nothing preloaded, yet the second one shows an ad.
		Assert.EndsWith("AdMob started\nAdMob banner defaultBanner 320x50 TOP_RIGHT\nAdMob interstitial shown\nUnity Ads video shown\nHeyzap interstitial shown\nStartApp ad shown\n"
			+ "AppLovin interstitial not preloaded\nAppLovin interstitial shown\n",
			Run("wait 9", "wait 1", "press AdmobInter", "press Unity", "press Heyzap", "press StartApp", "press Applovin", "press Applovin"));
	}

	[Fact]
	public void BannerScriptsAddAndRemoveTheirNamedBanners () {
		// The AdMob singleton keeps its banner list across scenes, so removing "large" in 02
		// removes the main menu's large banner as well as the garage's.
		Assert.EndsWith("scene 02\nAdMob native banner small 280x80 TOP_RIGHT\nAdMob native banner large 280x250 TOP_LEFT\nAdMob removed 2 native banners named large\n", Run(toGarage));
		Assert.EndsWith("scene 04\nAdMob native banner small 280x80 TOP_RIGHT\nAdMob native banner small 280x80 TOP_LEFT\n", Run(toControls));
		Assert.EndsWith("scene 12\nAdMob removed 1 native banners named small\nAdMob removed 1 native banners named large\n", Run("wait 9", "press twelve", "wait 1"));
	}

	[Fact]
	public void WrongCommandsPrintALineAndTheRunGoesOn () {
		// Usage and parse errors run no frame, but the press and the enter each run one. Those 2
		// frames plus 448 for "wait 8.96" make 450, so 01 still loads.
		string output = Run("jump", "wait soon", "press fly", "enter car finish", "wait 8.96");
		Assert.StartsWith("scene loading\ncommands: wait S, press NAME, tap X Y, enter A B, turn A x y z w, show\nnot a number: wait soon\nno button calls fly\n", output);
		Assert.Contains("no object car\nno object finish\n", output);
		Assert.EndsWith("scene 01\n", output);
	}
}
