/*
 * Shows the last hyper score and, when it equals the stored top score (a tie included), shows NEW
 * RECORD instead of the top score.
 */
using UnityEngine;
using UnityEngine.UI;

public class hyperTextSetter : MonoBehaviour {
	public Text lastScore;
	public Text statusText;
	public Text topScore;
	
	// set the visual elements
	void Start () {
		lastScore.text = variableKeeper.hyperScore.ToString ("0.0");
		if (variableKeeper.hyperScore == variableKeeper.topHyperScore) {
			statusText.text = "NEW RECORD";
			topScore.text = string.Empty;
		} else {
			topScore.text = variableKeeper.topHyperScore.ToString ("0.0");
		}
	} // End Start
}
