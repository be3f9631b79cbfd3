/*
 * At start, writes the versus scores stored in variableKeeper into the two assigned Text labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class versusTextSetter : MonoBehaviour {

    public Text bottomScoreText;
    public Text topScoreText;

	// Use this for initialization
	void Start () {
        bottomScoreText.text = variableKeeper.bottomVersusScore.ToString();
        topScoreText.text = variableKeeper.topVersusScore.ToString();
	}
}
