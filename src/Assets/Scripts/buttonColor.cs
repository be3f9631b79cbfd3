/*
 * Each frame, tints this Button's image with colorDriver's current color.
 */
using UnityEngine;

public class buttonColor : MonoBehaviour {

    void Update()
    {
        GetComponent<UnityEngine.UI.Button>().image.color = colorDriver.currentColor;
    }
}
