using UnityEngine;

public class hyperMusic : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Choose to play BG music or not
		if (variableKeeper.playMusic) {
			// Checked once, when the scene starts.
			this.GetComponent<AudioSource>().Play();
		}
	}
}
