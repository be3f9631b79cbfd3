/*
 * Fills the classic result screen from the saved round score, updating and persisting the top
 * score when it is beaten.
 */
using UnityEngine;
using UnityEngine.UI;

public class classicTextSetter : MonoBehaviour {
	public Text lastScore;
	public Text statusText;
	public Text topScore;

	// set the visual elements
	void Start () {
		lastScore.text = variableKeeper.classicScore.ToString ("0.0");
		// A record of at least 60 while hyper is still locked unlocks hyper, saves both values to
		// PlayerPrefs and shows the unlock message instead of NEW RECORD.
		if (variableKeeper.classicScore > variableKeeper.topClassicScore && variableKeeper.classicScore >= 60 && variableKeeper.hyperLocked) {
			variableKeeper.hyperLocked = false;
			PlayerPrefs.SetInt("hyperLocked",0);


			variableKeeper.topClassicScore = variableKeeper.classicScore;
			PlayerPrefs.SetFloat("topClassicScore",variableKeeper.classicScore);

			statusText.text = "HYPER MODE\nUNLOCKED";
			topScore.text = string.Empty;

		} else if (variableKeeper.classicScore > variableKeeper.topClassicScore) {
			variableKeeper.topClassicScore = variableKeeper.classicScore;
			PlayerPrefs.SetFloat("topClassicScore",variableKeeper.classicScore);

			statusText.text = "NEW RECORD";
			topScore.text = string.Empty;
		} else {
			topScore.text = variableKeeper.topClassicScore.ToString ("0.0");
		}
	} // End Start
}
