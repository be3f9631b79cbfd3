/*
 * Holds the static currentColor that other scripts read, and advances its hue every frame: 0.5 per
 * second in the hyper scene (a cycle every 2 seconds) and 0.02 per second elsewhere (every 50
 * seconds). The desaturate setting uses saturation 0.4 and value 0.8.
 */
using UnityEngine;

public class colorDriver : MonoBehaviour {
	public static Color currentColor = new Color(0,1,1);

	public float currentHue;

	// Convert HSV values to RGB
	public static Color HSVToRGB(float H, float S, float V) {
		if (S == 0) {
			return new Color(V,V,V);
		} else if (V == 0) {
			return new Color(0,0,0);
		} else {
			Color col = Color.black;
			// Splits hue into sectors; with H=0.5 and S=V=1, Hval=3, sel=3 and mod=0, so case 4
			// gives (0,1,1), the starting cyan.
			float Hval = H * 6;

			int sel = Mathf.FloorToInt(Hval);

			float mod = Hval - sel;
			float v1 = V * (1 - S);
			float v2 = V * (1 - S * mod);
			float v3 = V * (1 - S * (1 - mod));

			// Offset by one, so H=1.0 falls in case 7 and gives the same red as H=0.
			switch (sel + 1) {
				case 0:
					col.r = V;
					col.g = v1;
					col.b = v2;
					break;
				case 1:
					col.r = V;
					col.g = v3;
					col.b = v1;
					break;
				case 2:
					col.r = v2;
					col.g = V;
					col.b = v1;
					break;
				case 3:
					col.r = v1;
					col.g = V;
					col.b = v3;
					break;
				case 4:
					col.r = v1;
					col.g = v2;
					col.b = V;
					break;
				case 5:
					col.r = v3;
					col.g = v1;
					col.b = V;
					break;
				case 6:
					col.r = V;
					col.g = v1;
					col.b = v2;
					break;
				case 7:
					col.r = V;
					col.g = v3;
					col.b = v1;
					break;
			}

			col.r = Mathf.Clamp(col.r, 0f, 1f);
			col.g = Mathf.Clamp(col.g, 0f, 1f);
			col.b = Mathf.Clamp(col.b, 0f, 1f);
			return(col);
		}

	} // End HSVToRGB


	// Don't destroy gameObject, set hue to default
	void Start () {		
		currentHue = 0.5f;
		// Keeps this object across scene loads, so the hue carries on instead of restarting.
		DontDestroyOnLoad(transform.gameObject);
	} // End Start

	// Cycle the hue, faster in hyper mode
	void Update () {
		if (Application.loadedLevelName == "hyper") {
			if (variableKeeper.desaturateColors) {
				currentColor = HSVToRGB(currentHue,0.4f,0.8f);
			} else {
				currentColor = HSVToRGB(currentHue,1.0f,1.0f);
			}
			currentHue += 0.5f*Time.deltaTime;
		} else {
			if (variableKeeper.desaturateColors) {
				currentColor = HSVToRGB(currentHue,0.4f,0.8f);
			} else {
				currentColor = HSVToRGB(currentHue,1.0f,1.0f);
			}
			currentHue += 0.02f*Time.deltaTime;
		}
		
		if (currentHue > 1f) {
			currentHue--;
		}
	}
}
