/*
 * Loads the menu scene two seconds after this object starts.
 */
using UnityEngine;

public class splashScript : MonoBehaviour
{
    void moveNext()
    {
        Application.LoadLevel("menu");
    }

    // Use this for initialization
    void Start(){
        Invoke("moveNext", 2f);
    }
}
