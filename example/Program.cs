using System;

namespace Example {
	// Starts the game at the splash screen and plays the commands typed on standard input, a line each.
	static class Program {
		static void Main() {
			Game.Start();
			string line;
			while ((line = Console.ReadLine()) != null) {
				try {
					Game.Command(line);
				} catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is NullReferenceException) {
					Console.WriteLine("error: " + line);
				}
			}
		}
	}
}
