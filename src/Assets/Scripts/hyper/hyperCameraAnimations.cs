/*
 * Runs the same scheduling as the classic camera on a faster curve, with seven effects, three of
 * which drive image effects on the camera. Update queues effects every timeDelay milliseconds.
 * LateUpdate resets the camera pose and sets the blur, twirl and fisheye components to off and
 * zero. Each running effect then adds its share before the clocks advance and finished effects are
 * pruned. Because effects add onto the reset values, overlapping effects sum.
 */
using UnityEngine;
using System.Collections.Generic;

public class hyperCameraAnimations : MonoBehaviour {
	public Transform ballTransformTarget;
	public Transform batTransformTarget;
	private int timePassed;
	private int timeDelay;
	private int standardEffectLength;
	private int currentEffect;
	private int lastEffect;
	private List<int> currentEffects = new List<int>();
	
	// Use this for initialization
	void Start () {
		timePassed = 0;
		// The gap starts at 6000 ms and drops by 500 per effect to 1500; the length starts at 7000
		// and drops by 200 per effect to 5000.
		timeDelay = 6000;
		standardEffectLength = 7000;
		currentEffect = 0;
		lastEffect = 0;
	}
	
	// Update is called once per frame
	void Update () {
		timePassed += (int)(1000*Time.deltaTime);
		
		if (timePassed >= timeDelay) {
			timePassed -= timeDelay;

			while (currentEffect == lastEffect) {
				// IDs run from 0 to 6 and are rerolled until they differ from the last, so the
				// first is never 0.
				currentEffect = (int)Mathf.Round(Random.value*6);
			}
			currentEffects.Add (currentEffect);
			currentEffects.Add (0);
			currentEffects.Add (standardEffectLength);

			lastEffect = currentEffect;
			if (timeDelay > 1500) {
				timeDelay -= 500;
			}
			if (standardEffectLength > 5000) {
				standardEffectLength -= 200;
			}
		}
	}

	void LateUpdate () {		
		transform.position = new Vector3(0,0,-10);
		transform.rotation = Quaternion.identity;
		// Effects 4 to 6 use +=, so without this per-frame reset the blur, twirl and fisheye
		// values would grow every frame.
		GetComponent<UnityStandardAssets.ImageEffects.BlurOptimized>().enabled = false;
		GetComponent<UnityStandardAssets.ImageEffects.BlurOptimized>().blurSize = 0;
		GetComponent<UnityStandardAssets.ImageEffects.Twirl>().enabled = false;
		GetComponent<UnityStandardAssets.ImageEffects.Twirl>().angle = 0;
		GetComponent<UnityStandardAssets.ImageEffects.Fisheye>().enabled = false;
		GetComponent<UnityStandardAssets.ImageEffects.Fisheye>().strengthX = 0;
		GetComponent<UnityStandardAssets.ImageEffects.Fisheye>().strengthY = 0;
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
				if (currentEffectTime < currentEffectLength*0.1f) {
					// Effect 0: orbits the vertical axis by up to 90 degrees times the bat's x
					// over 7.2, so a bat at 3.55 gives about 44 degrees, ramped over the first and
					// last 10%.
					transform.RotateAround(Vector3.zero,Vector3.up,(batTransformTarget.position.x/7.2f)*(currentEffectTime/(currentEffectLength*0.1f)*90));
				} else if (currentEffectTime < currentEffectLength*0.9f) {
					transform.RotateAround(Vector3.zero,Vector3.up,(batTransformTarget.position.x/7.2f)*90);
				} else {
					transform.RotateAround(Vector3.zero,Vector3.up,(batTransformTarget.position.x/7.2f)*(1-((currentEffectTime-(currentEffectLength*0.9f))/(currentEffectLength*0.1f)))*90);
				}
			} else if (currentEffectID == 1) {
				// Effect 1: two full rolls in the negative direction while backing off 5 units.
				transform.Rotate(Vector3.forward*((float)currentEffectTime/currentEffectLength*-720));
				if (currentEffectTime < currentEffectLength*0.1f) {
					transform.Translate(Vector3.back*5*(currentEffectTime/(currentEffectLength*0.1f)));
				} else if (currentEffectTime < currentEffectLength*0.9f) {
					transform.Translate(Vector3.back*5);
				} else {
					transform.Translate(Vector3.back*(5-5*((currentEffectTime-(currentEffectLength*0.9f))/(currentEffectLength*0.1f))));
				}
			} else if (currentEffectID == 2) {
				if (currentEffectTime < currentEffectLength*0.1f) {
					// Effect 2: pulls back 10 units along the local z axis.
					transform.Translate(new Vector3(0,0,-10*(currentEffectTime/(currentEffectLength*0.1f))));
				} else if (currentEffectTime < currentEffectLength*0.9f) {
					transform.Translate(new Vector3(0,0,-10));
				} else {
					transform.Translate(new Vector3(0,0,-10*(1-((currentEffectTime-(currentEffectLength*0.9f))/(currentEffectLength*0.1f)))));
				}
			}
			
			if (currentEffectID == 3) {
				// Effect 3: one full turn about the left axis, with a 5-unit pull-back ramped over
				// quarters.
				transform.RotateAround(Vector3.zero,Vector3.left,(float)currentEffectTime/currentEffectLength*360);
				if (currentEffectTime < currentEffectLength*0.25f) {
					transform.Translate(Vector3.back*5*(currentEffectTime/(currentEffectLength*0.25f)));
				} else if (currentEffectTime < currentEffectLength*0.50f) {
					transform.Translate(Vector3.back*5);
				} else if (currentEffectTime < currentEffectLength*0.75f) {
					transform.Translate(Vector3.back*5);
				} else {
					transform.Translate(Vector3.back*(5-5*((currentEffectTime-(currentEffectLength*0.75f))/(currentEffectLength*0.25f))));
				}
			} else if (currentEffectID == 4) {
				// Effect 4: blur up to size 7, ramped in over the first 10% and out over the last.
				GetComponent<UnityStandardAssets.ImageEffects.BlurOptimized>().enabled = true;
				if (currentEffectTime < currentEffectLength*0.1f) {
					GetComponent<UnityStandardAssets.ImageEffects.BlurOptimized>().blurSize += 7*(currentEffectTime/(currentEffectLength*0.1f));
				} else if (currentEffectTime < currentEffectLength*0.9f) {
					GetComponent<UnityStandardAssets.ImageEffects.BlurOptimized>().blurSize += 7;
				} else {
					GetComponent<UnityStandardAssets.ImageEffects.BlurOptimized>().blurSize += 7*(1-((currentEffectTime-(currentEffectLength*0.9f))/(currentEffectLength*0.1f)));
				}
			} else if (currentEffectID == 5) {
				// Effect 5: twirl up to 70 degrees, with the same ramps.
				GetComponent<UnityStandardAssets.ImageEffects.Twirl>().enabled = true;
				if (currentEffectTime < currentEffectLength*0.1f) {
					GetComponent<UnityStandardAssets.ImageEffects.Twirl>().angle += 70*(currentEffectTime/(currentEffectLength*0.1f));
				} else if (currentEffectTime < currentEffectLength*0.9f) {
					GetComponent<UnityStandardAssets.ImageEffects.Twirl>().angle += 70;
				} else {
					GetComponent<UnityStandardAssets.ImageEffects.Twirl>().angle += 70*(1-((currentEffectTime-(currentEffectLength*0.9f))/(currentEffectLength*0.1f)));
				}
			} else if (currentEffectID == 6) {
				// Effect 6: fisheye strength of -0.8 on both axes, with the same ramps.
				GetComponent<UnityStandardAssets.ImageEffects.Fisheye>().enabled = true;
				if (currentEffectTime < currentEffectLength*0.1f) {
					GetComponent<UnityStandardAssets.ImageEffects.Fisheye>().strengthX += -0.8f*(currentEffectTime/(currentEffectLength*0.1f));
					GetComponent<UnityStandardAssets.ImageEffects.Fisheye>().strengthY += -0.8f*(currentEffectTime/(currentEffectLength*0.1f));
				} else if (currentEffectTime < currentEffectLength*0.9f) {
					GetComponent<UnityStandardAssets.ImageEffects.Fisheye>().strengthX += -0.8f;
					GetComponent<UnityStandardAssets.ImageEffects.Fisheye>().strengthY += -0.8f;
				} else {
					GetComponent<UnityStandardAssets.ImageEffects.Fisheye>().strengthX += -0.8f*(1-((currentEffectTime-(currentEffectLength*0.9f))/(currentEffectLength*0.1f)));
					GetComponent<UnityStandardAssets.ImageEffects.Fisheye>().strengthY += -0.8f*(1-((currentEffectTime-(currentEffectLength*0.9f))/(currentEffectLength*0.1f)));
				}
			}
			
			// Advances by this frame's whole milliseconds and stores the value back; the length is
			// unchanged.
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
} // End hyperCameraAnimations
