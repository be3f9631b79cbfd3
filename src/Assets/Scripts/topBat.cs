using UnityEngine;

public class topBat : MonoBehaviour {
    private Vector2 mousePosition;
	void FixedUpdate () {

        // Only touches in the upper half of the screen move this bat; touches at x == 0 are
        // ignored.
        foreach (Touch touch in Input.touches)
        {
            if (touch.position.y > Screen.height / 2 && touch.position.x != 0)
            {
                mousePosition = new Vector2(touch.position.x, 0);
                // Maps pixels to world x in -5.4..5.4. For example, x 810 on a 1080-wide screen
                // gives 2.7.
                mousePosition.x = (10.8f / Screen.width) * mousePosition.x - 5.4f;

                // Moves halfway to the touch each physics step, which smooths out jumps.
                mousePosition.x = transform.position.x + (mousePosition.x - transform.position.x) / 2; // lerp?

                if (mousePosition.x < -3.55f)
                {
                    mousePosition.x = -3.55f;
                }
                if (mousePosition.x > 3.55f)
                {
                    mousePosition.x = 3.55f;
                }

                // for now, if it finds one touch it assumes any other touches are two fingered touches from the other player and escapes out of beginning to look at touches.
                break;
            }
        }

        // With no qualifying touch, the last computed x is reused. Before any touch, that x is 0.
        transform.position = new Vector2(mousePosition.x, transform.position.y);
	}
}
