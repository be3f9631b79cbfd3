using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as a new process would, with its own saved settings, and plays commands as a player types them.
static class Play {
	static readonly string prefs = Path.Combine(Path.GetTempPath(), "bat-and-ball-tests.prefs");
	static StringWriter output;

	public static void Start(params string[] savedPrefs) {
		// PlayerPrefs reads this variable on every call, so all of them go to this file.
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		File.WriteAllLines(prefs, savedPrefs);
		Restart();
	}

	// A new process: only the saved settings are kept.
	public static void Restart() {
		// These static scores would outlive the test, so they are cleared as a new process would
		// clear them.
		variableKeeper.hyperScore = variableKeeper.topHyperScore = 0;
		// Tests widen the screen, and the static width would carry into the next test.
		Screen.width = 540;
		// Everything printed from this start on goes to a fresh writer that Printed and Until
		// read.
		Console.SetOut(output = new StringWriter());
		Example.Game.Start();
	}

	public static void AtMenu(params string[] savedPrefs) {
		Start(savedPrefs);
		// 2.1 s is just past the two-second splash.
		Run("wait 2.1");
	}

	public static void Run(params string[] commands) {
		foreach (string command in commands) {
			Example.Game.Command(command);
		}
	}

	// What was printed since the last call.
	public static string Printed() {
		string printed = output.ToString();
		output.GetStringBuilder().Clear();
		return printed;
	}

	// Plays a frame at a time until the game prints the line, for at most that long.
	public static bool Until(string line, float seconds) {
		Printed();
		// This allows 60 frames per second, e.g. 600 frames for 10 s, since the stub's frame is
		// always 1/60 s.
		for (int frame = 0; frame < seconds * 60 && !output.ToString().Contains(line); frame++) {
			Engine.Frame();
		}
		return output.ToString().Contains(line);
	}

	// Plays as a player who keeps the bat under the ball.
	public static void KeepUp(float seconds) {
		for (float time = 0; time < seconds; time += 0.05f) {
			// This maps the ball's x in -5.4..5.4 onto 0..Screen.width. At width 540, x 0 gives
			// mouse 270.
			Run("mouse " + (Get<Transform>("ball").position.x + 5.4f) * Screen.width / 10.8f, "wait 0.05");
		}
	}

	public static string Saved() => File.ReadAllText(prefs);

	public static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
	public static string Text(string name) => Get<Text>(name).text;
}
