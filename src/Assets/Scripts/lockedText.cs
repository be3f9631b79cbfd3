using UnityEngine;

public class lockedText : MonoBehaviour
{
	public lockedText () {
	}

	void Start () {
        if (!variableKeeper.hyperLocked) {
            Destroy(gameObject);
        }
	}
}
