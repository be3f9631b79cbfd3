using UnityEngine;

public class colorCycle : MonoBehaviour {
	public Renderer rend;



	// Set private rend variable
	void Start() {
		rend = GetComponent<Renderer>();
	} // End Start

	// Change Color
	void Update () {
		// Follows the shared color every frame.
		rend.material.color = colorDriver.currentColor;
	} // End Update
} // End colorCycle
