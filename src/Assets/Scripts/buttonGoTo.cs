using UnityEngine;
using UnityEngine.UI;

//usage like this: put this on the buttons you want it on and type in the scene you want to go to in the editor. OnClick event is managed via the editor as well. 


public class buttonGoTo : MonoBehaviour {

    /// <summary>
    /// sceneName must match a scene name in the build settings.
    /// </summary>
    public void goTo(string sceneName)
    {
        Application.LoadLevel(sceneName);
    }
}
