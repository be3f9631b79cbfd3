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
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		File.WriteAllLines(prefs, savedPrefs);
		Restart();
	}

	// A new process: only the saved settings are kept.
	public static void Restart() {
		variableKeeper.hyperScore = variableKeeper.topHyperScore = 0;
		Console.SetOut(output = new StringWriter());
		Example.Game.Start();
	}

	public static void AtMenu(params string[] savedPrefs) {
		Start(savedPrefs);
		Run("wait 2");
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

	public static string Saved() => File.ReadAllText(prefs);

	public static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
	public static string Text(string name) => Get<Text>(name).text;
}
