using UnityEngine;
using UnityEngine.UI;

namespace Example {
	// Each scene's objects, with their scripts, components and public fields set as the editor would have.
	static class Scenes {
		public static void Register() {
			Engine.scenes["splash"] = Splash;
			Engine.scenes["menu"] = Menu;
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

		static void Splash() {
			Make("variableKeeper", 0, 0).AddComponent<variableKeeper>();
			Make("colorDriver", 0, 0).AddComponent<colorDriver>();
			Make("splash", 0, 0).AddComponent<splashScript>();
		}

		static void Menu() {
			Camera();
			GoTo("classic", 0, 2, "classic");
		}
	}
}
