/*
 * Plays hyper mode once it is unlocked in the saved settings, and checks its result screen.
 * Play.Restart zeroes the hyper scores held in variableKeeper, so the first death counts as a new
 * record.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class HyperTests {
	[Fact]
	public void HyperPlaysMusicTurnsOnImageEffectsAndSavesANewBest() {
		Play.AtMenu("hyperLocked=0");
		Play.Run("click hyper", "wait 0.5");
		Assert.Equal("hyper", Application.loadedLevelName);
		Assert.Contains("music hyper", Play.Printed());
		colorDriver driver = Play.Get<colorDriver>("colorDriver");
		float hue = driver.currentHue;
		Play.Run("wait 0.5");
		// The hue is expected to move 0.25 in half a second, wrapping at 1. Menu hue moves 0.02 a
		// second.
		Assert.Equal((hue + 0.25f) % 1, driver.currentHue, 3);
		Screen.width = 1080;
		Play.Run("axis 1", "wait 1.5", "axis 0");
		// Arrow-key play at double width should end where classic does: 0.02 × 447 − 5.4 = 3.54.
		Assert.Equal(10.8f / 540 * 447 - 5.4f, Play.Get<Transform>("bat").position.x, 3);
		GameObject camera = GameObject.Find("camera");
		bool imageEffect = false;
		// Plays for up to 240 half-seconds (120 s) until any of the three camera effects shows.
		for (int step = 0; step < 240 && !imageEffect; step++) {
			Play.KeepUp(0.5f);
			imageEffect = camera.GetComponent<BlurOptimized>().blurSize > 0 || camera.GetComponent<Twirl>().angle > 0 || camera.GetComponent<Fisheye>().strengthX < 0;
		}
		Assert.True(imageEffect);
		// No blip is expected in hyper, even with sound effects on by default.
		Assert.DoesNotContain("sound blip", Play.Printed());
		Play.Run("mouse 0");
		Assert.True(Play.Until("sound death", 10));
		Play.Run("wait 1.1");
		Assert.Equal("hyperReplay", Application.loadedLevelName);
		Assert.Equal("NEW RECORD", Play.Text("status"));
		Assert.Contains("topHyperScore=" + variableKeeper.hyperScore, Play.Saved());
	}

	[Fact]
	public void ResultShowsANewRecordOrTheBest() {
		Play.AtMenu("hyperLocked=0", "topHyperScore=40");
		// A score equal to the best of 40 counts as a new record, and a lower one shows the best
		// as 40.0.
		foreach ((float score, string status, string best) in new[] { (40f, "NEW RECORD", ""), (30f, "", "40.0") }) {
			variableKeeper.hyperScore = score;
			Application.LoadLevel("hyperReplay");
			Play.Run("wait 0.1");
			Assert.Equal(score.ToString("0.0"), Play.Text("lastScore"));
			Assert.Equal(status, Play.Text("status"));
			Assert.Equal(best, Play.Text("best"));
		}
	}
}
