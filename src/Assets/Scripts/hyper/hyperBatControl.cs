/*
 * Moves the bat toward a screen-x cursor that is driven by the horizontal axis or, whenever the
 * mouse moves, by the mouse, easing halfway each physics step.
 */
using UnityEngine;

public class hyperBatControl : MonoBehaviour {
	private Vector3 mousePosition;
	private float finalXPos;
	private Vector3 lastMouse;
	
	
	// Update bat position
    void FixedUpdate() {
		mousePosition.x += Input.GetAxis("Horizontal")*16;
		// The pixel bounds of 92/540 and 447/540 of the width map to about -3.56 and 3.54 world
		// units, next to the bat clamp.
		if (mousePosition.x < Screen.width*92/540f) {
			mousePosition.x = Screen.width*92/540f;
		}
		if (mousePosition.x > Screen.width*447/540f) {
			mousePosition.x = Screen.width*447/540f;
		}
		if (Input.mousePosition != lastMouse) {
			mousePosition = Input.mousePosition;
		}
		lastMouse = Input.mousePosition;
		finalXPos = 10.8f/Screen.width*mousePosition.x-5.4f;
		finalXPos = transform.position.x+(finalXPos-transform.position.x)/2;
		if (finalXPos < -3.55f) {
			finalXPos = -3.55f;
		}
		if (finalXPos > 3.55f) {
			finalXPos = 3.55f;
		}
		transform.position = new Vector2(finalXPos,transform.position.y);
    } // End FixedUpdate
} // End hyperBatControl
