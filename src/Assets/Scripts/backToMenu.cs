using UnityEngine;

/// <summary>
/// This script allows you to go back to the menu from anywhere using the back button instead of dying on it. 
/// Usage: Put a blank object with this script onto any randomed scene. 
/// 
/// NOTE: This does not live on the actual menu stuff, it exists to be put in to most all scenes. 
/// </summary>
public class backToMenu : MonoBehaviour {
    
	// Update is called once per frame
	void Update () {
        // Escape is the Android back key. When useBackButton is off, the key does nothing here.
        if (Input.GetKeyDown(KeyCode.Escape) && variableKeeper.useBackButton)
        {
            Application.LoadLevel("menu");
        }
	}
}
