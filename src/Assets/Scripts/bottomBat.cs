/*
 * Moves the bat toward the first touch in the lower half of the screen each physics step, easing
 * halfway and staying within ±3.55 world units.
 */
using UnityEngine;

public class bottomBat : MonoBehaviour {
	private Vector2 mousePosition;

	// Update bat position
    void FixedUpdate() {
		Touch[] touch = Input.touches;
		for (int i = 0; i < Input.touchCount; i++) {
			if (touch[i].position.y < Screen.height/2) {
				if (touch[i].position.x != 0) {
					mousePosition = new Vector2(touch[i].position.x,0);
					// Maps pixels onto 10.8 world units, so x=0 gives -5.4 and full width gives
					// 5.4.
					mousePosition.x = 10.8f/Screen.width*mousePosition.x-5.4f;
					mousePosition.x = transform.position.x+(mousePosition.x-transform.position.x)/2;
					if (mousePosition.x < -3.55f) {
						mousePosition.x = -3.55f;
					}
					if (mousePosition.x > 3.55f) {
						mousePosition.x = 3.55f;
					}
					break;
				}
			}
		}
		transform.position = new Vector2(mousePosition.x,transform.position.y);
    } // End FixedUpdate
} // End bottomBat
