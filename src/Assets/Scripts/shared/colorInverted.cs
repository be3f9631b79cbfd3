using UnityEngine;

public class colorInverted : MonoBehaviour {
	public Renderer rend;
	
	private Color invertColor;

	// Set private rend variable
	void Start() {
		rend = GetComponent<Renderer>();
	} // End Start

	// Change Color
	void Update () {
		invertColor = colorDriver.currentColor;
		// Per-channel complement: cyan (0,1,1) becomes red (1,0,0).
		invertColor.r = 1-invertColor.r;
		invertColor.g = 1-invertColor.g;
		invertColor.b = 1-invertColor.b;
		rend.material.color = invertColor;
	} // End Update

} // End colorInverted
