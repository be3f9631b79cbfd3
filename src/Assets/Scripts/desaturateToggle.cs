/*
 * Shows the shared desaturate flag on a Toggle at start; updateValue writes the toggle back into
 * that flag and into PlayerPrefs as 1 or 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class desaturateToggle : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        GetComponent<Toggle>().isOn = variableKeeper.desaturateColors;
        
    }
    
    public void updateValue()
    {
        variableKeeper.desaturateColors = GetComponent<Toggle>().isOn;
        PlayerPrefs.SetInt("desaturateColors", GetComponent<Toggle>().isOn ? 1 : 0);
    }
}
