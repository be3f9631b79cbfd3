using UnityEngine;
using UnityEngine.UI;

//usage like this: put this on the buttons you want it on and type in the URL you want to open in the editor. OnClick event is managed via the editor as well. 


public class buttonWebLink : MonoBehaviour {

    /// <summary>
    /// url is passed unchanged to the platform's default handler.
    /// </summary>
    public void goTo(string url)
    {
        Application.OpenURL(url);
    }
}
