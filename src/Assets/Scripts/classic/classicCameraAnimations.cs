/*
 * Runs timed camera effects layered over a fixed base view. Update queues a randomly chosen effect
 * each time the accumulated milliseconds reach timeDelay, and shortens both the gap and the effect
 * length as play goes on. LateUpdate resets the camera to its base pose and sets the field of view
 * from the screen aspect. It then applies every queued effect at its elapsed time, advances the
 * effect clocks and drops finished effects.
 */
using UnityEngine;
using System.Collections.Generic;

public class classicCameraAnimations : MonoBehaviour {
	public Transform ballTransformTarget;
	public Transform batTransformTarget;
	private int timePassed;
	private int timeDelay;
	private int standardEffectLength;
	private int currentEffect;
	private int lastEffect;
	/// <summary>
	/// Flat list of triples: effect ID, elapsed milliseconds, total length in milliseconds.
	/// </summary>
	private List<int> currentEffects = new List<int>();

	// Use this for initialization
	void Start () {
		timePassed = 0;
		timeDelay = 9000;
		standardEffectLength = 9000;
		currentEffect = 0;
		lastEffect = 0;
	}
	
	// Update is called once per frame
	void Update () {
		timePassed += (int)(1000*Time.deltaTime);



		if (timePassed >= timeDelay) {
			// Subtracting instead of zeroing carries any overshoot into the next interval.
			timePassed -= timeDelay;

			// Rerolls until the ID differs from the last, so no effect repeats back to back; since
			// both start at 0, the first effect is never 0.
			while (currentEffect == lastEffect) {
				currentEffect = (int)Mathf.Round(Random.value*5);
			}
			currentEffects.Add (currentEffect);
			currentEffects.Add (0);
			currentEffects.Add (standardEffectLength);

			lastEffect = currentEffect;
			// The gap drops by 750 ms per effect, from 9000 to 1500; the effect length drops by
			// 300 while above 4000, ending at 3900.
			if (timeDelay > 1500) {
				timeDelay -= 750;
			}
			if (standardEffectLength > 4000) {
				standardEffectLength -= 300;
			}
		}
	}

	void LateUpdate () {


		// Resetting the pose every frame keeps effects from piling up across frames, since each
		// one is reapplied from scratch at its current time.
		transform.position = new Vector3(0,0,-10);
		transform.rotation = Quaternion.identity;

		// Screens narrower than 2:3 get a wider view; at 9:16 this is 78+(1-0.84375)*65, about
		// 88.2 degrees, and at exactly 2:3 both branches give 78.
		if ((float)Screen.width/Screen.height < 0.667f) {
			GetComponent<Camera>().fieldOfView = 78+(1-(float)Screen.width/Screen.height*1.5f)*65;
		} else {
			GetComponent<Camera>().fieldOfView = 78;
		}
		int currentEffectIndex;
		int currentEffectID;
		int currentEffectTime;
		int currentEffectLength;
		for (currentEffectIndex = 0; currentEffectIndex < currentEffects.Count; currentEffectIndex += 3) {
			currentEffectID = currentEffects[currentEffectIndex];
			currentEffectTime = currentEffects[currentEffectIndex+1];
			currentEffectLength = currentEffects[currentEffectIndex+2];

			if (currentEffectID == 0) {
				// Effect 0: one full turn about the x axis through the origin while backing off 5
				// units, ramped in over the first quarter and out over the last.
				transform.RotateAround(Vector3.zero,Vector3.right,(float)currentEffectTime/currentEffectLength*360);
				if (currentEffectTime < currentEffectLength*0.25f) {
					transform.Translate(Vector3.back*5*(currentEffectTime/(currentEffectLength*0.25f)));
				} else if (currentEffectTime < currentEffectLength*0.50f) {
					transform.Translate(Vector3.back*5);
				} else if (currentEffectTime < currentEffectLength*0.75f) {
					transform.Translate(Vector3.back*5);
				} else {
					transform.Translate(Vector3.back*(5-5*((currentEffectTime-(currentEffectLength*0.75f))/(currentEffectLength*0.25f))));
				}
			} else if (currentEffectID == 1) {
				// Effect 1: swings 180 degrees around the vertical axis over the first 10% of the
				// length, holds, then swings back over the last 10%; at 9000 ms that is 900 ms
				// each way.
				if (currentEffectTime < currentEffectLength*0.1f) {
					transform.RotateAround(Vector3.zero,Vector3.up,(currentEffectTime/(currentEffectLength*0.1f))*180);
				} else if (currentEffectTime < currentEffectLength*0.9f) {
					transform.RotateAround(Vector3.zero,Vector3.up,180);
				} else {
					transform.RotateAround(Vector3.zero,Vector3.down,180-((currentEffectTime-(currentEffectLength*0.9f))/(currentEffectLength*0.1f))*180);
				}
			} else if (currentEffectID == 2) {
				if (currentEffectTime < currentEffectLength*0.1f) {
					// Effect 2: pitch and yaw of 3 degrees per unit of ball y and x; a ball at y=7
					// pitches -21 degrees.
					transform.Rotate((-ballTransformTarget.position.y/7)*21*(currentEffectTime/(currentEffectLength*0.1f)),(ballTransformTarget.position.x/4.3f)*12.9f*(currentEffectTime/(currentEffectLength*0.1f)),0);
				} else if (currentEffectTime < currentEffectLength*0.9f) {
					transform.Rotate((-ballTransformTarget.position.y/7)*21,(ballTransformTarget.position.x/4.3f)*12.9f,0);
				} else {
					transform.Rotate((-ballTransformTarget.position.y/7)*21*(1-((currentEffectTime-(currentEffectLength*0.9f))/(currentEffectLength*0.1f))),(ballTransformTarget.position.x/4.3f)*12.9f*(1-((currentEffectTime-(currentEffectLength*0.9f))/(currentEffectLength*0.1f))),0);
				}
			} else if (currentEffectID == 3) {
				if (currentEffectTime < currentEffectLength*0.1f) {
					// Effect 3: slides the camera sideways to the bat's x.
					transform.position += new Vector3(batTransformTarget.position.x*(currentEffectTime/(currentEffectLength*0.1f)),0,0);
				} else if (currentEffectTime < currentEffectLength*0.9f) {
					transform.position += new Vector3(batTransformTarget.position.x,0,0);
				} else {
					transform.position += new Vector3(batTransformTarget.position.x*(1-((currentEffectTime-(currentEffectLength*0.9f))/(currentEffectLength*0.1f))),0,0);
				}
			} else if (currentEffectID == 4) {
				if (currentEffectTime < currentEffectLength*0.1f) {
					transform.Translate(new Vector3(0,0,-10*(currentEffectTime/(currentEffectLength*0.1f))));
				} else if (currentEffectTime < currentEffectLength*0.9f) {
					transform.Translate(new Vector3(0,0,-10));
				} else {
					transform.Translate(new Vector3(0,0,-10*(1-((currentEffectTime-(currentEffectLength*0.9f))/(currentEffectLength*0.1f)))));
				}
			} else if (currentEffectID == 5) {			
				// Effect 5: a full roll about the view axis with the same 5-unit pull-back as
				// effect 0.
				transform.Rotate(Vector3.forward*((float)currentEffectTime/currentEffectLength*360));
				if (currentEffectTime < currentEffectLength*0.25f) {
					transform.Translate(Vector3.back*5*(currentEffectTime/(currentEffectLength*0.25f)));
				} else if (currentEffectTime < currentEffectLength*0.50f) {
					transform.Translate(Vector3.back*5);
				} else if (currentEffectTime < currentEffectLength*0.75f) {
					transform.Translate(Vector3.back*5);
				} else {
					transform.Translate(Vector3.back*(5-5*((currentEffectTime-(currentEffectLength*0.75f))/(currentEffectLength*0.25f))));
				}
			}

			// The clock advances after the effect is applied, so an effect's first frame uses time
			// 0.
			currentEffectTime += (int)(1000*Time.deltaTime);
			currentEffects[currentEffectIndex+1] = currentEffectTime;
			currentEffects[currentEffectIndex+2] = currentEffectLength;
		}
		
		for (currentEffectIndex = 0; currentEffectIndex < currentEffects.Count; currentEffectIndex += 3) {
			if (currentEffects[currentEffectIndex+1] >= currentEffects[currentEffectIndex+2]) {
				currentEffects.RemoveRange(currentEffectIndex,3);
			}
		}
	} // End LateUpdate
} // End classicCameraAnimations
