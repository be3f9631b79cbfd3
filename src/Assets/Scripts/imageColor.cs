/*
 * Each frame, copies colorDriver's current color onto this object's Image.
 */
using UnityEngine;
using UnityEngine.UI;

public class imageColor : MonoBehaviour
{
    void Update()
    {
        GetComponent<Image>().color = colorDriver.currentColor;
    }
}
