using System;
using UnityEngine;
using UnityEngine.UI;

namespace Example {
	// Each scene's objects, with their scripts, components and public fields set as the editor would have.
	static class Scenes {
		public static void Register() {
			Engine.scenes["splash"] = Splash;
			Engine.scenes["menu"] = Menu;
			Engine.scenes["settings"] = Settings;
			Engine.scenes["scores"] = Scores;
			Engine.scenes["hyperWarning"] = HyperWarning;
		}

		static GameObject Make(string name, float x, float y) {
			GameObject gameObject = new GameObject(name);
			gameObject.transform.position = new Vector3(x, y, 0);
			return gameObject;
		}

		static Camera Camera() {
			GameObject camera = Make("camera", 0, 0);
			camera.transform.position.z = -10;
			camera.AddComponent<cameraControl>();
			return camera.AddComponent<Camera>();
		}

		static Button Button(string name, float x, float y) {
			GameObject button = Make(name, x, y);
			button.AddComponent<Image>();
			button.AddComponent<buttonColor>();
			return button.AddComponent<Button>();
		}

		static void GoTo(string name, float x, float y, string sceneName) {
			Button button = Button(name, x, y);
			buttonGoTo goTo = button.gameObject.AddComponent<buttonGoTo>();
			button.onClick.AddListener(() => goTo.goTo(sceneName));
		}

		static Text Label(string name, float x, float y, string text) {
			Text label = Make(name, x, y).AddComponent<Text>();
			label.text = text;
			label.gameObject.AddComponent<textColor>();
			return label;
		}

		static void Setting<T>(string name, float y, Action<T> updateValue) where T : MonoBehaviour, new() {
			Toggle toggle = Make(name, 0, y).AddComponent<Toggle>();
			T script = toggle.gameObject.AddComponent<T>();
			toggle.onValueChanged.AddListener(isOn => updateValue(script));
		}

		// The way back: a menu button, and Escape.
		static void BackToMenu() {
			GoTo("menu", 0, -6, "menu");
			Make("backToMenu", 0, 0).AddComponent<backToMenu>();
		}

		static void Splash() {
			Make("variableKeeper", 0, 0).AddComponent<variableKeeper>();
			Make("colorDriver", 0, 0).AddComponent<colorDriver>();
			Make("splash", 0, 0).AddComponent<splashScript>();
		}

		static void Menu() {
			Camera();
			Label("title", 0, 6, "BAT AND BALL");
			Make("logo", 0, 4).AddComponent<Image>().gameObject.AddComponent<imageColor>();
			GoTo("classic", 0, 2, "classic");
			Button hyper = Button("hyper", 0, 0);
			hyperButtonScript hyperScript = hyper.gameObject.AddComponent<hyperButtonScript>();
			hyper.onClick.AddListener(hyperScript.activate);
			Label("locked", 0, 0, "LOCKED").gameObject.AddComponent<lockedText>();
			GoTo("versus", 0, -2, "versus");
			GoTo("scores", 0, -4, "scores");
			GoTo("settings", 0, -6, "settings");
			Button web = Button("web", 0, -8);
			buttonWebLink webLink = web.gameObject.AddComponent<buttonWebLink>();
			web.onClick.AddListener(() => webLink.goTo("https://example.org/bat-and-ball"));
		}

		static void Settings() {
			Camera();
			Setting<musicToggle>("music", 4, toggle => toggle.updateValue());
			Setting<sfxToggle>("sfx", 2, toggle => toggle.updateValue());
			Setting<desaturateToggle>("desaturate", 0, toggle => toggle.updateValue());
			Setting<backButtonToggle>("back", -2, toggle => toggle.updateValue());
			BackToMenu();
		}

		static void Scores() {
			Camera();
			scoreScreenTextSetter setter = Make("scores", 0, 0).AddComponent<scoreScreenTextSetter>();
			setter.classicScoreText = Label("classicBest", 0, 2, "");
			setter.hyperScoreText = Label("hyperBest", 0, -2, "");
			BackToMenu();
		}

		static void HyperWarning() {
			Camera();
			Make("cover", 0, 0).AddComponent<Image>().gameObject.AddComponent<coverColor>();
			Label("warning", 0, 2, "LAST 60 SECONDS IN CLASSIC\nTO UNLOCK HYPER MODE");
			BackToMenu();
		}
	}
}
