/*
 * Shows the shared sound-effect flag on a Toggle at start; updateValue stores the toggle in that
 * flag and PlayerPrefs as 1 or 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class sfxToggle : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        GetComponent<Toggle>().isOn = variableKeeper.playSFX;
        
    }
    
    public void updateValue()
    {
        variableKeeper.playSFX = GetComponent<Toggle>().isOn;
        PlayerPrefs.SetInt("playSFX", GetComponent<Toggle>().isOn ? 1 : 0);
    }
}
