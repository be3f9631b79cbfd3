using UnityEngine;

public class buttonColor : MonoBehaviour {

	public buttonColor () {
	}

    void Update()
    {
        GetComponent<UnityEngine.UI.Button>().image.color = colorDriver.currentColor;
    }
}
