/*
 * Checks that the splash lasts two seconds and that the menu starts with the saved settings, with
 * unsaved ones at their defaults.
 */
using UnityEngine;
using Xunit;

public class StartTests {
	[Fact]
	public void SplashOpensTheMenuAfterTwoSecondsWithTheSavedSettings() {
		Play.Start("playMusic=0");
		Assert.Equal("splash", Application.loadedLevelName);
		Play.Run("wait 1.9");
		Assert.Equal("splash", Application.loadedLevelName);
		Play.Run("wait 0.1");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.False(variableKeeper.playMusic);
		Assert.True(variableKeeper.playSFX);
	}
}
