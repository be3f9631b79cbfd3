/*
 * Plays classic mode through Play: commands go to the game, and the assertions read scene names,
 * printed lines, text fields and saved settings. Each test begins at a fresh menu with its own
 * saved settings, because the engine's state is static.
 */
using UnityEngine;
using Xunit;

public class ClassicTests {
	[Fact]
	public void BallLeavesScoresTurnsTheCameraAndAMissEndsTheGame() {
		Play.AtMenu();
		// After 1.9 s in classic the ball is still at the origin, so the ball is expected to wait
		// before it moves.
		Play.Run("click classic", "wait 1.9");
		Transform ball = Play.Get<Transform>("ball");
		Assert.Equal(Vector3.zero, ball.position);
		Play.KeepUp(5);
		Assert.Contains("sound blip", Play.Printed());
		// Five seconds of keeping the ball up should score about one point a second, within 4.8 to
		// 5.1.
		Assert.InRange(float.Parse(Play.Text("score")), 4.8f, 5.1f);
		Transform camera = Play.Get<Transform>("camera");
		Assert.True(camera.position == new Vector3(0, 0, -10) && camera.rotation.w == 1);
		Play.KeepUp(5);
		// The camera stays put for the first five seconds and has moved or turned by ten.
		Assert.False(camera.position == new Vector3(0, 0, -10) && camera.rotation.w == 1);
		Play.Run("mouse 0");
		Assert.True(Play.Until("sound death", 10));
		// The scene is expected to stay classic for 0.95 s after the death sound and be
		// classicReplay by 1.05 s.
		Play.Run("wait 0.95");
		Assert.Equal("classic", Application.loadedLevelName);
		Play.Run("wait 0.1");
		Assert.Equal("classicReplay", Application.loadedLevelName);
		Assert.Equal(variableKeeper.classicScore.ToString("0.0"), Play.Text("lastScore"));
		Play.Run("click retry", "key escape");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void BatFollowsTheMouseAndTheArrowKeysWithinItsBounds() {
		Play.AtMenu();
		Play.Run("click classic", "mouse 0", "wait 0.5");
		Transform bat = Play.Get<Transform>("bat");
		Assert.Equal(-3.55f, bat.position.x);
		Play.Run("axis 1", "wait 1");
		Assert.Equal(10.8f / 540 * 447 - 5.4f, bat.position.x, 3);
		Screen.width = 1080;
		Play.Run("wait 1.5");
		Assert.Equal(10.8f / 540 * 447 - 5.4f, bat.position.x, 3);
	}

	[Fact]
	public void BouncesKeepTheBallFromRunningFlat() {
		Play.AtMenu("playSFX=0");
		Play.Run("click classic");
		Rigidbody2D ball = Play.Get<Rigidbody2D>("ball");
		ball.transform.position = new Vector3(3.7f, 0, 0);
		ball.velocity = new Vector2(10, 0.5f);
		Play.Run("wait 0.1");
		// In both bounces the large component only flips sign and the small one ends at 1.5 (0.5
		// becomes 1.5, and 1 becomes 1.5), so a shallow path gets steeper.
		Assert.Equal(new Vector2(-10, 1.5f), ball.velocity);
		ball.transform.position = new Vector3(0, 6.4f, 0);
		ball.velocity = new Vector2(1, 10);
		Play.Run("wait 0.1");
		Assert.Equal(new Vector2(1.5f, -10), ball.velocity);
		Assert.DoesNotContain("sound blip", Play.Printed());
	}

	[Fact]
	public void ResultUnlocksHyperOrShowsANewRecordOrTheBest() {
		Play.AtMenu("topClassicScore=20");
		// Against a best of 20, a score of 61 shows the unlock line, 65 then shows NEW RECORD, and
		// 30 leaves the status empty and shows the best as 65.0.
		foreach ((float score, string status, string best) in new[] { (61f, "HYPER MODE\nUNLOCKED", ""), (65f, "NEW RECORD", ""), (30f, "", "65.0") }) {
			variableKeeper.classicScore = score;
			Application.LoadLevel("classicReplay");
			Play.Run("wait 0.1");
			Assert.Equal(score.ToString("0.0"), Play.Text("lastScore"));
			Assert.Equal(status, Play.Text("status"));
			Assert.Equal(best, Play.Text("best"));
		}
		Assert.False(variableKeeper.hyperLocked);
		Assert.Contains("hyperLocked=0", Play.Saved());
		Assert.Contains("topClassicScore=65", Play.Saved());
	}
}
