/*
 * Each frame, sets this Image to colorDriver's current color, with each channel cut to 30% and
 * alpha 0.6.
 */
using UnityEngine;
using UnityEngine.UI;

public class coverColor : MonoBehaviour {

    Color changedColor;
	// Update is called once per frame
	void Update () {
        changedColor = colorDriver.currentColor;
        changedColor.a = 0.6f;
        changedColor.r *= 0.3f;
        changedColor.g *= 0.3f;
        changedColor.b *= 0.3f;
        GetComponent<Image>().color = changedColor;
	}
}
