/*
 * Starts at the menu and checks its buttons, the settings toggles and their saved values, the
 * colour cycle and where it is applied, and the best-scores screen. Saved settings are written
 * before each start, so one test's choices do not carry into the next.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests {
	[Fact]
	public void EachButtonOpensItsScene() {
		Play.AtMenu();
		// The locked marker exists only while hyper is locked, and the hyper button then opens
		// hyperWarning instead of hyper.
		Assert.NotNull(GameObject.Find("locked"));
		foreach ((string button, string scene) in new[] { ("classic", "classic"), ("versus", "versus"), ("settings", "settings"), ("scores", "scores"), ("hyper", "hyperWarning") }) {
			Play.Run("click " + button);
			Assert.Equal(scene, Application.loadedLevelName);
			Play.Run("key escape");
		}
		Play.Run("click web");
		Assert.EndsWith("url https://example.org/bat-and-ball\n", Play.Printed());
		Play.AtMenu("hyperLocked=0");
		Assert.Null(GameObject.Find("locked"));
		Play.Run("click hyper");
		Assert.Equal("hyper", Application.loadedLevelName);
	}

	[Fact]
	public void TogglesShowTheSettingsAndSaveThemForTheNextStart() {
		string[] toggles = { "music", "sfx", "desaturate", "back" };
		Play.AtMenu("playMusic=0");
		Play.Run("click settings", "wait 0.1");
		// With playMusic=0 saved, only music shows off. Desaturate starts off and the back-button
		// setting starts on when they are not saved.
		Assert.Equal(new[] { false, true, false, true }, toggles.Select(t => Play.Get<Toggle>(t).isOn));
		Play.Run(toggles.Select(t => "toggle " + t).ToArray());
		bool[] flipped = { true, false, true, false };
		Assert.Equal(flipped, new[] { variableKeeper.playMusic, variableKeeper.playSFX, variableKeeper.desaturateColors, variableKeeper.useBackButton });
		Assert.Contains("playSFX=0", Play.Saved());
		// Restart keeps only the prefs file, so the flipped toggles must come back from it; wait 2
		// passes the splash.
		Play.Restart();
		Play.Run("wait 2", "click settings", "wait 0.1");
		Assert.Equal(flipped, toggles.Select(t => Play.Get<Toggle>(t).isOn));
		Assert.False(variableKeeper.playSFX);
	}

	[Fact]
	public void TheHueCyclesAndReachesTheScreen() {
		Play.AtMenu();
		colorDriver driver = Play.Get<colorDriver>("colorDriver");
		float hue = driver.currentHue;
		Play.Run("wait 1");
		Assert.Equal(hue + 0.02f, driver.currentHue, 3);
		Color color = colorDriver.currentColor;
		Assert.Equal(color, Play.Get<Image>("classic").color);
		Assert.Equal(color, Play.Get<Text>("title").color);
		Assert.Equal(color, Play.Get<Image>("logo").color);
		Camera camera = Play.Get<Camera>("camera");
		// The background is the cycle colour at half brightness.
		Assert.Equal(new Color(color.r * 0.5f, color.g * 0.5f, color.b * 0.5f), camera.backgroundColor);
		// At 540×960 this is 78 + (1 − 0.5625 × 1.5) × 65 = 78 + 0.15625 × 65 ≈ 88.156.
		Assert.Equal(78 + (1 - 540f / 960 * 1.5f) * 65, camera.fieldOfView, 3);
		Play.Run("click hyper", "wait 0.1");
		color = colorDriver.currentColor;
		// The hyper cover is the colour at 0.3 brightness with alpha 0.6.
		Assert.Equal(new Color(color.r * 0.3f, color.g * 0.3f, color.b * 0.3f, 0.6f), Play.Get<Image>("cover").color);

		Play.AtMenu("desaturateColors=1");
		color = colorDriver.currentColor;
		// A top channel of 0.8 and a bottom one of 0.48 are, in HSV terms, value 0.8 and
		// saturation 1 − 0.48 / 0.8 = 0.4.
		Assert.Equal(0.8f, Math.Max(color.r, Math.Max(color.g, color.b)), 3);
		Assert.Equal(0.48f, Math.Min(color.r, Math.Min(color.g, color.b)), 3);
	}

	[Fact]
	public void HSVToRGBFollowsTheRuleOnEachSixthOfTheHue() {
		// The middle of each sixth at full saturation and value: one channel full, one empty, one half.
		float[][] middles = { new[] { 1, .5f, 0 }, new[] { .5f, 1, 0 }, new[] { 0, 1, .5f }, new[] { 0, .5f, 1 }, new[] { .5f, 0, 1 }, new[] { 1, 0, .5f } };
		for (int sixth = 0; sixth < 6; sixth++) {
			// Sixth 0 gives hue 0.5 / 6 = 1/12; sixth 5 gives 5.5 / 6.
			Color color = colorDriver.HSVToRGB((sixth + 0.5f) / 6, 1, 1);
			Assert.Equal(middles[sixth], new[] { color.r, color.g, color.b }.Select(c => MathF.Round(c, 3)));
		}
		// Zero saturation gives grey at the value, and zero value gives black whatever the hue.
		Assert.Equal(new Color(0.4f, 0.4f, 0.4f), colorDriver.HSVToRGB(0.3f, 0, 0.4f));
		Assert.Equal(Color.black, colorDriver.HSVToRGB(0.3f, 1, 0));
	}

	[Fact]
	public void EscapeGoesBackToTheMenuOnlyWhileTheSettingIsOn() {
		Play.AtMenu();
		foreach (string button in new[] { "settings", "scores", "hyper" }) {
			Play.Run("click " + button, "key escape");
			Assert.Equal("menu", Application.loadedLevelName);
		}
		Play.AtMenu("useBackButton=0");
		// With useBackButton=0 escape is ignored, and the extra 0.1 s gives a late scene change
		// time to appear.
		Play.Run("click settings", "key escape", "wait 0.1");
		Assert.Equal("settings", Application.loadedLevelName);
	}

	[Fact]
	public void BestScoresCountUpAndStopThere() {
		Play.AtMenu("topClassicScore=80.5", "topHyperScore=30");
		Play.Run("click scores", "wait 0.2");
		// After 0.2 s the shown best is still counting, between 1 and 80; after a further second
		// it rests at the saved 80.5.
		Assert.InRange(float.Parse(Play.Text("classicBest")), 1, 80);
		Play.Run("wait 1");
		Assert.Equal("80.5", Play.Text("classicBest"));
		Assert.Equal("30.0", Play.Text("hyperBest"));
	}
}
