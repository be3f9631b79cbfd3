/*
 * Each frame, sets this Text's color to colorDriver's current color.
 */
using UnityEngine;
using UnityEngine.UI;

public class textColor : MonoBehaviour {
    void Update()
    {
        GetComponent<Text>().color = colorDriver.currentColor;
    }
}
