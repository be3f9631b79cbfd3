/*
 * Shows the shared back-button flag on a Toggle at start; updateValue copies the toggle into that
 * flag and PlayerPrefs as 1 or 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class backButtonToggle : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        GetComponent<Toggle>().isOn = variableKeeper.useBackButton;
        
    }
    
    public void updateValue()
    {
        variableKeeper.useBackButton = GetComponent<Toggle>().isOn;
        PlayerPrefs.SetInt("useBackButton", GetComponent<Toggle>().isOn ? 1 : 0);
    }
}
