/*
 * Plays a bounce sound on each collision, and as the ball leaves a collision, nudges it away from
 * nearly flat or nearly vertical paths.
 */
using UnityEngine;

public class ballRandomizer : MonoBehaviour {
	public AudioClip blip;

	// Bounce sound emitter
	void OnCollisionEnter2D() {
		if (variableKeeper.playSFX) {
			// Stays silent in the hyper scene while music is on.
			if (Application.loadedLevelName != "hyper" || !variableKeeper.playMusic) {
				GetComponent<AudioSource>().PlayOneShot(blip, 0.7f);
			}
		}
	}
	
	// Force the ball to behave better
	void OnCollisionExit2D()
	{
		float magSpeed;
		// A vertical speed between -5 and 5 gets a push of 50 along its sign, with zero counted as
		// downward; a stationary ball is skipped.
		if (GetComponent<Rigidbody2D>().velocity.y < 5 && GetComponent<Rigidbody2D>().velocity.y > -5 && GetComponent<Rigidbody2D>().velocity.magnitude != 0) {
			magSpeed = GetComponent<Rigidbody2D>().velocity.magnitude;
			if (GetComponent<Rigidbody2D>().velocity.y <= 0) {
				GetComponent<Rigidbody2D>().AddForce(new Vector2(0,-50));
			}
			if (GetComponent<Rigidbody2D>().velocity.y > 0) {
				GetComponent<Rigidbody2D>().AddForce(new Vector2(0,50));
			}
			// Reassigns the velocity in its current direction at the magnitude read before the
			// push.
			GetComponent<Rigidbody2D>().velocity = GetComponent<Rigidbody2D>().velocity.normalized*magSpeed;
		}
		// A horizontal speed under 2 gets a sideways push of 25 in the same way.
		if (GetComponent<Rigidbody2D>().velocity.x < 2 && GetComponent<Rigidbody2D>().velocity.x > -2 && GetComponent<Rigidbody2D>().velocity.magnitude != 0) {
			magSpeed = GetComponent<Rigidbody2D>().velocity.magnitude;
			if (GetComponent<Rigidbody2D>().velocity.x <= 0) {
				GetComponent<Rigidbody2D>().AddForce(new Vector2(-25,0));
			}
			if (GetComponent<Rigidbody2D>().velocity.x > 0) {
				GetComponent<Rigidbody2D>().AddForce(new Vector2(25,0));
			}
			GetComponent<Rigidbody2D>().velocity = GetComponent<Rigidbody2D>().velocity.normalized*magSpeed;
		}
	} // End OnCollisionExit2D
}
