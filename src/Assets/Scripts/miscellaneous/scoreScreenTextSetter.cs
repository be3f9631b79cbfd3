/*
 * Counts both top scores up from zero on screen at 200 points per second, stopping at the stored
 * values; a top score of 60 is reached in 0.3 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class scoreScreenTextSetter : MonoBehaviour {
	public Text classicScoreText;
	public Text hyperScoreText;

	private float tempClassic;
	private float tempHyper;

	// Set starting variables
	void Start() {
		tempClassic = 0;
		tempHyper = 0;
	} // End Start
	
	// Update visual text
	void Update() {
		if (tempClassic < variableKeeper.topClassicScore) {
			tempClassic += Time.deltaTime * 200;
		}
		// Clamps the overshoot from the last step, so the display never passes the stored value.
		if (tempClassic > variableKeeper.topClassicScore) {
			tempClassic = variableKeeper.topClassicScore;
		}

		classicScoreText.text = (Mathf.Round(tempClassic * 10) / 10).ToString ("0.0");


		if (tempHyper < variableKeeper.topHyperScore) {
			tempHyper += Time.deltaTime * 200;
		}
		if (tempHyper > variableKeeper.topHyperScore) {
			tempHyper = variableKeeper.topHyperScore;
		}
		
		hyperScoreText.text = (Mathf.Round(tempHyper * 10) / 10).ToString ("0.0");
	} // End Update
}
