/*
 * Sets the field of view once from the screen aspect, and each frame paints the background in the
 * shared color at half strength, so cyan (0,1,1) becomes (0,0.5,0.5).
 */
using UnityEngine;

public class cameraControl : MonoBehaviour {
	private Color darkColor;

	private void Start () {
		if ((float)Screen.width/Screen.height < 0.667f) {
			GetComponent<Camera>().fieldOfView = 78+(1-(float)Screen.width/Screen.height*1.5f)*65;
		} else {
			GetComponent<Camera>().fieldOfView = 78;
		}
	} // End Start
	
	// Set camera color
	private void Update () {
		darkColor = colorDriver.currentColor;
		darkColor.r *= 0.5f;
		darkColor.g *= 0.5f;
		darkColor.b *= 0.5f;
		GetComponent<Camera>().backgroundColor = darkColor;
	} // End Update
} // End cameraControl
