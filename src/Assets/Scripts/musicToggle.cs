/*
 * Shows the shared music flag on a Toggle at start; updateValue writes the toggle back into that
 * flag and PlayerPrefs as 1 or 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class musicToggle : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        GetComponent<Toggle>().isOn = variableKeeper.playMusic;
        
    }
    
    public void updateValue()
    {
        variableKeeper.playMusic = GetComponent<Toggle>().isOn;
        PlayerPrefs.SetInt("playMusic", GetComponent<Toggle>().isOn ? 1 : 0);
    }
}
