/*
 * Runs a hyper round: after a 2 second delay it pushes the ball with force (360, 720) and counts
 * seconds while the ball is in play. When the ball drops below y=-8.5, scoring stops and a death
 * sound may play. A second later the score is saved and the replay scene loads. Escape returns to
 * the menu when the back button setting is on.
 */
using UnityEngine;
using UnityEngine.UI;

public class hyperGameScript : MonoBehaviour {
	public AudioClip death;
	public float score;
	public Text scoreText;
	public Transform ballTransform;

	private bool ballInPlay;

	// Send the ball and start the score tracker
	void launchBall() {
		ballTransform.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(360, 720));
		ballInPlay = true;
	}
	void showScore() {
		// Rounds to one decimal, so 12.34 becomes 12.3; the top score is saved before the replay
		// scene reads it.
		variableKeeper.hyperScore = Mathf.Round(score*10)/10;
		if (variableKeeper.hyperScore > variableKeeper.topHyperScore) {
			variableKeeper.topHyperScore = variableKeeper.hyperScore;
			PlayerPrefs.SetFloat("topHyperScore",variableKeeper.hyperScore);
		}

		Application.LoadLevel("hyperReplay");
	}
	
	// Set starting variables
    void Start() {
		score = 0;
		ballInPlay = false;
		
		Invoke("launchBall", 2.0f);
    } // End Start
	
	// When ball is out, experience begins restarting. Score is updated.
    void Update() {
		if (ballInPlay) {
			score += Time.deltaTime;
		}
		scoreText.text = (Mathf.Round(score*10)/10).ToString("0.0");
		
		// Checking ballInPlay makes this fire once per round, so showScore is scheduled only once.
		if (ballTransform.position.y < -8.5 && ballInPlay) {
			ballInPlay = false;
			if (variableKeeper.playSFX) {
				GetComponent<AudioSource>().PlayOneShot(death, 0.7f);
			}
			Invoke("showScore", 1.0f);
		}
		
		if (Input.GetKeyDown(KeyCode.Escape)) {
			if (variableKeeper.useBackButton) {
				Application.LoadLevel("menu");
			}
		}
    } // End Update
}
