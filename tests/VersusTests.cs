/*
 * Plays versus mode with touches: launching needs both halves, points go to the far side's player,
 * a game ends at 8, and lifted fingers pause play.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class VersusTests {
	[Fact]
	public void BothHalvesLaunchTheBallAndAMissScoresUpToEight() {
		Play.AtMenu();
		Play.Run("click versus", "touch 10 900", "wait 0.1");
		// A single touch at y 900 clears topStart while bottomStart stays black and the ball stays
		// still, so launch waits for the other half.
		Assert.Equal(Color.clear, Play.Get<Text>("topStart").color);
		Assert.Equal(Color.black, Play.Get<Text>("bottomStart").color);
		Rigidbody2D ball = Play.Get<Rigidbody2D>("ball");
		Assert.Equal(new Vector2(0, 0), ball.velocity);
		// Each bat goes to the far side of its half, away from where the ball first passes.
		Play.Run("touch 10 900 530 100");
		Assert.True(Play.Until("sound point", 2));
		Assert.Equal(-3.55f, Play.Get<Transform>("topBat").position.x);
		Assert.Equal(3.55f, Play.Get<Transform>("bottomBat").position.x);
		// A ball that ended above y 0 scores for the bottom player, giving "1 0"; below gives "0
		// 1".
		Assert.Equal(ball.transform.position.y > 0 ? "1 0" : "0 1", Play.Text("bottomScore") + " " + Play.Text("topScore"));
		Play.Run("wait 1.9");
		// The ball is expected to stay still for 1.9 s after a point and to be moving again by 2.1
		// s.
		Assert.Equal(new Vector2(0, 0), ball.velocity);
		Play.Run("wait 0.2");
		Assert.NotEqual(new Vector2(0, 0), ball.velocity);
		// Each further point must come within 3 s until either side reaches 8.
		while (Play.Text("bottomScore") != "8" && Play.Text("topScore") != "8") {
			Assert.True(Play.Until("sound point", 3));
		}
		Play.Run("wait 0.95");
		Assert.Equal("versus", Application.loadedLevelName);
		Play.Run("wait 0.1");
		Assert.Equal("versusReplay", Application.loadedLevelName);
	}

	[Fact]
	public void LiftedFingersPauseTheGameAndBothHalvesResumeIt() {
		Play.AtMenu();
		// The bats at opposite corners keep the ball in play between them.
		Play.Run("click versus", "touch 530 900 10 100", "wait 1", "touch", "wait 1.4");
		Canvas pause = Play.Get<Canvas>("pause");
		Assert.False(pause.enabled);
		Play.Run("wait 0.2");
		Assert.True(pause.enabled);
		Rigidbody2D ball = Play.Get<Rigidbody2D>("ball");
		Vector3 held = ball.transform.position;
		// One touch in a single half keeps the pause, and the ball does not move.
		Play.Run("touch 270 900", "wait 1");
		Assert.True(pause.enabled);
		Assert.Equal(held, ball.transform.position);
		Play.Run("touch 530 900 10 100", "wait 0.05");
		Assert.False(pause.enabled);
		// On resuming, the ball moves 6 across and 10 up or down.
		Assert.Equal((6, 10), (Math.Abs(ball.velocity.x), Math.Abs(ball.velocity.y)));
		Play.Run("key escape");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void ResultShowsBothFinalScores() {
		Play.AtMenu();
		(variableKeeper.bottomVersusScore, variableKeeper.topVersusScore) = (8, 5);
		Application.LoadLevel("versusReplay");
		Play.Run("wait 0.1");
		Assert.Equal("8 5", Play.Text("bottomScore") + " " + Play.Text("topScore"));
	}
}
