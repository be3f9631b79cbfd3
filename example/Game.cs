/*
 * Boots the simulated engine and turns each text line into input changes, UI clicks, frame steps
 * or a printout of the scene. Start must run first, as it registers the scene builders and loads
 * the splash scene; "wait", "key" and "click" advance frames so scripts react before the next
 * command is read.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

namespace Example {
	// The player's side: input as commands, and what the screen shows.
	public static class Game {
		public static void Start() {
			// So the float-to-text conversions in Show, such as the field of view, print '.'
			// whatever the machine's locale.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			Scenes.Register();
			Engine.Boot("splash");
		}

		public static void Command(string line) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// A non-number throws FormatException; too few numbers make [0] throw
			// IndexOutOfRangeException.
			float[] numbers() => words.Skip(1).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
			switch (words.FirstOrDefault()) {
				case "wait":
					// "wait 1.5" runs 90 frames; zero or less runs none.
					for (int frame = (int)Math.Round(numbers()[0] * 60); frame > 0; frame--) {
						Engine.Frame();
					}
					break;
				case "mouse":
					// Only x is read; y stays mid-screen.
					Input.mousePosition = new Vector3(numbers()[0], Screen.height / 2, 0);
					break;
				case "axis":
					Input.horizontal = numbers()[0];
					break;
				case "key":
					Input.PressKey(Enum.Parse<KeyCode>(words[1], true));
					Engine.Frame();
					break;
				case "touch":
					// Numbers pair as x y: "touch 1 2 3 4" gives two touches, bare "touch" clears
					// them, and an odd count throws on the lone last number.
					Input.touches = numbers().Chunk(2).Select(p => new Touch { position = new Vector2(p[0], p[1]) }).ToArray();
					break;
				case "click":
					GameObject.Find(words[1]).GetComponent<Button>().onClick.Invoke();
					Engine.Frame();
					break;
				case "toggle":
					Toggle toggle = GameObject.Find(words[1]).GetComponent<Toggle>();
					toggle.isOn = !toggle.isOn;
					break;
				case "show":
					Show();
					break;
				// Blank lines split to no words and do nothing.
				case null:
					break;
				default:
					Console.WriteLine("error: unknown command " + words[0]);
					break;
			}
		}

		/// <summary>
		/// One line per object, in creation order; the three camera effects appear only while
		/// enabled.
		/// </summary>
		static void Show() {
			Console.WriteLine("scene " + Application.loadedLevelName);
			foreach (GameObject o in Engine.Objects) {
				string seen = o.name + " " + o.transform.position;
				if (o.GetComponent<Text>() is Text text) {
					seen += " text \"" + text.text.Replace("\n", "\\n") + "\" " + text.color;
				}
				if (o.GetComponent<Image>() is Image image) {
					seen += " image " + image.color;
				}
				if (o.GetComponent<Renderer>() is Renderer renderer) {
					seen += " colour " + renderer.material.color;
				}
				if (o.GetComponent<Toggle>() is Toggle toggle) {
					seen += toggle.isOn ? " on" : " off";
				}
				if (o.GetComponent<Canvas>() is Canvas canvas) {
					seen += canvas.enabled ? " shown" : " hidden";
				}
				if (o.GetComponent<Camera>() is Camera camera) {
					seen += " rotation " + o.transform.rotation + " fov " + camera.fieldOfView.ToString("0.00") + " background " + camera.backgroundColor;
				}
				if (o.GetComponent<BlurOptimized>() is BlurOptimized blur && blur.enabled) {
					seen += " blur " + blur.blurSize;
				}
				if (o.GetComponent<Twirl>() is Twirl twirl && twirl.enabled) {
					seen += " twirl " + twirl.angle;
				}
				if (o.GetComponent<Fisheye>() is Fisheye fisheye && fisheye.enabled) {
					seen += " fisheye " + fisheye.strengthX + " " + fisheye.strengthY;
				}
				Console.WriteLine(seen);
			}
		}
	}
}
