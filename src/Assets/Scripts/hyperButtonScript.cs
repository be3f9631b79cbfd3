/*
 * Loads the hyper scene, or hyperWarning instead while variableKeeper.hyperLocked is true.
 */
using UnityEngine;

public class hyperButtonScript : MonoBehaviour {

    public void activate()
    {
        if (variableKeeper.hyperLocked)
        {
            Application.LoadLevel("hyperWarning");
        }
        else
        {
            Application.LoadLevel("hyper");
        }
    }
}
