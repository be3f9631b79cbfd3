/*
 * Builds every scene's objects for the engine: Register maps each scene name to a builder, and the
 * engine runs that builder when the level loads. Helpers make a named object at an x, y position
 * on the z = 0 plane and add the components a role needs, such as a button, label, box collider,
 * coloured wall or the ball. Scene builders then hand the made transforms, texts and sound clips
 * to their scripts' public fields. The order objects are made in is the order the engine starts
 * and updates their scripts each frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

namespace Example {
	// Each scene's objects, with their scripts, components and public fields set as the editor would have.
	static class Scenes {
		/// <summary>
		/// The keys are the names that Engine.Boot and scene changes look up; a name missing here
		/// makes the engine's dictionary lookup throw KeyNotFoundException.
		/// </summary>
		public static void Register() {
			Engine.scenes["splash"] = Splash;
			Engine.scenes["menu"] = Menu;
			Engine.scenes["settings"] = Settings;
			Engine.scenes["scores"] = Scores;
			Engine.scenes["hyperWarning"] = HyperWarning;
			Engine.scenes["classic"] = Classic;
			Engine.scenes["classicReplay"] = ClassicReplay;
			Engine.scenes["hyper"] = Hyper;
			Engine.scenes["hyperReplay"] = HyperReplay;
			Engine.scenes["versus"] = Versus;
			Engine.scenes["versusReplay"] = VersusReplay;
		}

		static GameObject Make(string name, float x, float y) {
			GameObject gameObject = new GameObject(name);
			gameObject.transform.position = new Vector3(x, y, 0);
			return gameObject;
		}

		static Camera Camera() {
			GameObject camera = Make("camera", 0, 0);
			// Every other object sits at z = 0, so this puts the camera 10 units back from them.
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
			// The listener captures sceneName; Game's "click" command invokes onClick, which calls
			// goTo with it.
			button.onClick.AddListener(() => goTo.goTo(sceneName));
		}

		/// <summary>
		/// Pass coloured false to leave out the textColor script, as the versus labels do.
		/// </summary>
		static Text Label(string name, float x, float y, string text, bool coloured = true) {
			Text label = Make(name, x, y).AddComponent<Text>();
			label.text = text;
			if (coloured) {
				label.gameObject.AddComponent<textColor>();
			}
			return label;
		}

		static void Setting<T>(string name, float y, Action<T> updateValue) where T : MonoBehaviour, new() {
			Toggle toggle = Make(name, 0, y).AddComponent<Toggle>();
			T script = toggle.gameObject.AddComponent<T>();
			// The toggle's new isOn value is dropped; the listener passes only the script, whose
			// updateValue runs on each change.
			toggle.onValueChanged.AddListener(isOn => updateValue(script));
		}

		// The way back: a menu button, and Escape.
		static void BackToMenu() {
			GoTo("menu", 0, -6, "menu");
			Make("backToMenu", 0, 0).AddComponent<backToMenu>();
		}

		static GameObject Solid(string name, float x, float y, float width, float height) {
			GameObject solid = Make(name, x, y);
			// The collider is a width by height box centred on the object; the physics step pushes
			// bodies out by half the summed sizes.
			solid.AddComponent<Collider2D>().size = new Vector2(width, height);
			return solid;
		}

		static GameObject Coloured(GameObject gameObject) {
			gameObject.AddComponent<Renderer>();
			gameObject.AddComponent<colorCycle>();
			return gameObject;
		}

		static Transform Ball() {
			// A 0.3 square at the origin, and the only object these builders give a Rigidbody2D,
			// so the physics step moves it alone.
			GameObject ball = Solid("ball", 0, 0, 0.3f, 0.3f);
			ball.AddComponent<Rigidbody2D>();
			ball.AddComponent<AudioSource>();
			ball.AddComponent<ballRandomizer>().blip = new AudioClip("blip");
			ball.AddComponent<Renderer>();
			ball.AddComponent<colorInverted>();
			return ball.transform;
		}

		static void SideWalls() {
			Coloured(Solid("left", -4.55f, 0, 1, 20));
			Coloured(Solid("right", 4.55f, 0, 1, 20));
		}

		// The ball, the bat, the walls and the score of a single-player game.
		static (Transform ball, Transform bat, Text score) Field<TBat>() where TBat : MonoBehaviour, new() {
			Transform ball = Ball();
			GameObject bat = Coloured(Solid("bat", 0, -6.5f, 1.5f, 0.3f));
			bat.AddComponent<TBat>();
			// Walls at x ±4.55, one wide, leave inner faces at ±4.05; the top at 7.25 leaves its
			// face at 6.75, and the bat at -6.5 has its top edge at -6.35.
			SideWalls();
			Coloured(Solid("top", 0, 7.25f, 10, 1));
			return (ball, bat.transform, Label("score", 0, 6, "0.0"));
		}

		static GameObject Game() {
			GameObject game = Make("game", 0, 0);
			game.AddComponent<AudioSource>();
			return game;
		}

		// The result screen's texts: last score, status and best.
		static (Text lastScore, Text status, Text best) Replay(string mode) {
			// Retry loads the mode passed in, so Replay("hyper") restarts hyper.
			GoTo("retry", 0, -4, mode);
			BackToMenu();
			// The three labels start empty for the mode's text setter to fill.
			return (Label("lastScore", 0, 4, ""), Label("status", 0, 2, ""), Label("best", 0, 0, ""));
		}

		static void Splash() {
			// Loading the next scene removes every object not marked kept by DontDestroyOnLoad, so
			// these outlast the splash only if their scripts mark them.
			Make("variableKeeper", 0, 0).AddComponent<variableKeeper>();
			Make("colorDriver", 0, 0).AddComponent<colorDriver>();
			Make("splash", 0, 0).AddComponent<splashScript>();
		}

		static void Menu() {
			Camera();
			Label("title", 0, 6, "BAT AND BALL");
			Make("logo", 0, 4).AddComponent<Image>().gameObject.AddComponent<imageColor>();
			GoTo("classic", 0, 2, "classic");
			// Hyper is not a plain GoTo: its click runs hyperButtonScript.activate, and the LOCKED
			// label sits on the same spot.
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
			// Each Setting pairs a toggle with its script, two units apart from y 4 down to -2.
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
	
		/// <summary>
		/// The field comes before the camera and the game object last, so each frame
		/// classicGameScript is updated after the ball, bat and camera scripts.
		/// </summary>
		static void Classic() {
			(Transform ball, Transform bat, Text score) = Field<batControl>();
			classicCameraAnimations animations = Camera().gameObject.AddComponent<classicCameraAnimations>();
			animations.ballTransformTarget = ball;
			animations.batTransformTarget = bat;
			classicGameScript game = Game().AddComponent<classicGameScript>();
			(game.scoreText, game.ballTransform, game.death) = (score, ball, new AudioClip("death"));
		}

		static void ClassicReplay() {
			classicTextSetter setter = Make("replay", 0, 0).AddComponent<classicTextSetter>();
			(setter.lastScore, setter.statusText, setter.topScore) = Replay("classic");
		}

		static void Hyper() {
			(Transform ball, Transform bat, Text score) = Field<hyperBatControl>();
			GameObject camera = Camera().gameObject;
			hyperCameraAnimations animations = camera.AddComponent<hyperCameraAnimations>();
			animations.ballTransformTarget = ball;
			animations.batTransformTarget = bat;
			// Show prints each of these effects only while its enabled flag is set.
			camera.AddComponent<BlurOptimized>();
			camera.AddComponent<Twirl>();
			camera.AddComponent<Fisheye>();
			hyperGameScript game = Game().AddComponent<hyperGameScript>();
			(game.scoreText, game.ballTransform, game.death) = (score, ball, new AudioClip("death"));
			GameObject music = Make("music", 0, 0);
			music.AddComponent<AudioSource>().clip = new AudioClip("hyper");
			music.AddComponent<hyperMusic>();
		}

		static void HyperReplay() {
			hyperTextSetter setter = Make("replay", 0, 0).AddComponent<hyperTextSetter>();
			(setter.lastScore, setter.statusText, setter.topScore) = Replay("hyper");
		}
	
		/// <summary>
		/// Versus uses no Field: a bat at each end at y ±6.5, no top wall, and the two scores
		/// handled by the camera's animations script.
		/// </summary>
		static void Versus() {
			Camera camera = Camera();
			camera.gameObject.AddComponent<AudioSource>();
			versusCameraAnimations animations = camera.gameObject.AddComponent<versusCameraAnimations>();
			animations.ballTransformTarget = Ball();
			Solid("topBat", 0, 6.5f, 1.5f, 0.3f).AddComponent<topBat>();
			Solid("bottomBat", 0, -6.5f, 1.5f, 0.3f).AddComponent<bottomBat>();
			SideWalls();
			animations.topText = Label("topStart", 0, 3, "TOUCH TO START", false);
			animations.bottomText = Label("bottomStart", 0, -3, "TOUCH TO START", false);
			animations.topScoreText = Label("topScore", 0, 1, "0", false);
			animations.bottomScoreText = Label("bottomScore", 0, -1, "0", false);
			GameObject pause = Make("pause", 0, 0);
			animations.pauseCanvas = pause.AddComponent<Canvas>();
			// The pause canvas starts hidden, so Show prints it as hidden until a script enables
			// it.
			animations.pauseCanvas.enabled = false;
			animations.topResumeText = Label("topResume", 0, 3, "TOUCH TO RESUME", false);
			animations.bottomResumeText = Label("bottomResume", 0, -3, "TOUCH TO RESUME", false);
			animations.point = new AudioClip("point");
		}

		static void VersusReplay() {
			versusTextSetter setter = Make("replay", 0, 0).AddComponent<versusTextSetter>();
			setter.topScoreText = Label("topScore", 0, 2, "");
			setter.bottomScoreText = Label("bottomScore", 0, -2, "");
			GoTo("retry", 0, -4, "versus");
			BackToMenu();
		}
	}
}
