/*
 * Destroys this object at start unless hyper mode is locked.
 */
using UnityEngine;

public class lockedText : MonoBehaviour
{
	void Start () {
        if (!variableKeeper.hyperLocked) {
            Destroy(gameObject);
        }
	}
}
