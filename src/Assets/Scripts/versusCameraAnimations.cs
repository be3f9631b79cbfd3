/*
 * Runs a two-player match on one touch screen and distorts the camera with timed effects. Update
 * moves through phases: a wait until both screen halves are touched, then play, then a pause after
 * 1.5 s with no touch. Play resumes when both halves are touched again, and a point is scored when
 * the ball passes y = ±7.9. Effects are stored as (type, elapsed ms, duration ms) triples in
 * currentEffects. Update adds them on a shrinking timer, and LateUpdate rebuilds the camera pose
 * from them every frame. At 8 points the scores go to variableKeeper and versusReplay loads.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class versusCameraAnimations : MonoBehaviour {

    /// <summary>
    /// Milliseconds of play time counted toward the next effect. Starting at 5000 against a 10000
    /// delay, the first effect comes after 5 s of play.
    /// </summary>
    private int timePassed;
    /// <summary>
    /// Milliseconds between new effects. Each spawn lowers it by 500 while it is above 1500, giving
    /// 10000, 9500 and so on down to 1500.
    /// </summary>
    private int timeDelay;
    /// <summary>
    /// Duration of each new effect. Each spawn lowers it by 200 while it is above 4000, so late in
    /// a rally 4000 ms effects arriving every 1500 ms overlap two or three at a time.
    /// </summary>
    private int standardEffectLength;

    private int bottomScore;
    private int topScore;

    /// <summary>
    /// Milliseconds with no touch on screen while the match runs unpaused; reaching 1500 triggers
    /// the pause.
    /// </summary>
    private int releaseTime;

    /// <summary>
    /// Set while the ball is moving in live play. Effect timers advance only while it is set, and a
    /// pause can only begin then.
    /// </summary>
    private bool ballInPlay;

    private bool gameStarted;
    private bool gamePaused;

    /// <summary>
    /// Ball whose position, Rigidbody2D and Collider2D are driven here for serving, pausing and
    /// scoring.
    /// </summary>
    public Transform ballTransformTarget;

    public Text bottomText;
    public Text topText;

    public Text bottomScoreText;
    public Text topScoreText;

    public Text bottomResumeText;
    public Text topResumeText;

    public Canvas pauseCanvas;

    public AudioClip point;

    /// <summary>
    /// Ball velocity captured when pausing and put back on resume, because the velocity is held at
    /// zero during the pause.
    /// </summary>
    Vector3 savedVelocity;

    // in a list:
    //      0 is a payload type: 0 is a camera rotation and everything else is noted below
    //      1 is a current time elapsed field
    //      2 is the maximum field
    List<int> currentEffects = new List<int>();

    /// <summary>
    /// Type of the newest effect and of the one before it; the draw in Update rerolls until the two
    /// differ.
    /// </summary>
    private int currentEffect;
    private int lastEffect;

    /// <summary>
    /// Called through Invoke a second after a player reaches 8. It copies the scores into
    /// variableKeeper, which versusTextSetter reads, then changes scene.
    /// </summary>
    void showScore()
    {
        variableKeeper.bottomVersusScore = bottomScore;
        variableKeeper.topVersusScore = topScore;

        Application.LoadLevel("versusReplay");
    }
    /// <summary>
    /// Leaves the pre-game wait. The push goes either up-right or down-left with about equal odds,
    /// so either player may receive the first serve.
    /// </summary>
    void launchBall()
    {
        ballInPlay = true;
        gameStarted = true;
        if (Random.value > 0.5)
        {
            ballTransformTarget.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(300, 500));
        }
        else
        {
            ballTransformTarget.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-300, -500));
        }
    }
    /// <summary>
    /// Invoked 2 s after a point to center the ball, turn its collider back on and serve it. It
    /// does nothing if the game is paused when the call arrives.
    /// </summary>
    void resetBall()
    {
        if (!gamePaused)
        {
            Debug.Log("second" + gamePaused);
            ballInPlay = true;
            ballTransformTarget.position = new Vector2(0, 0);
            ballTransformTarget.gameObject.GetComponent<Collider2D>().enabled = true;
            if (Random.value > 0.5)
            {
                ballTransformTarget.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(300, 500));
            }
            else
            {
                ballTransformTarget.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-300, -500));
            }
        }
    }

    // Use this for initialization
    void Start () {
        timePassed = 5000;
        timeDelay = 10000;
        standardEffectLength = 9000;

        ballInPlay = false;
        gameStarted = false;
        gamePaused = false;

        topScore = 0;
        bottomScore = 0;

        releaseTime = 0;

        // The resume prompts stay hidden until a pause shows them.
        topResumeText.color = Color.clear;
        bottomResumeText.color = Color.clear;
    }


    // needs to be comprised of three fields: what we're doing, how much time we've spent doing it, and how much time we're going to spend doing it
    // will be in one big array to make the camera loop run less

    // Update is called once per frame
    void Update () {

        // The back key leaves for the menu even in mid-match, when the setting allows it.
        if (Input.GetKeyDown(KeyCode.Escape) && variableKeeper.useBackButton)
        {
            Application.LoadLevel("menu");
        }

        // effectively a pre-game pause:
        if (!gameStarted)
        {
            // Both prompts are shown again on every waiting frame, so a label stays hidden only
            // while its half is being touched.
            topText.color = Color.white;
            bottomText.color = Color.black;

            foreach (Touch touch in Input.touches)
            {
                // Only the top half is checked here and only the bottom half in the next loop.
                // Touches at x == 0 are ignored in both loops.
                if (touch.position.y > Screen.height / 2 && touch.position.x != 0)
                {
                    topText.color = Color.clear;
                    break;
                }
            }
            for (int i = 0; i < Input.touchCount; ++i)
            {
                if (Input.GetTouch(i).position.y < Screen.height / 2 && Input.GetTouch(i).position.x != 0)
                {
                    bottomText.color = Color.clear;
                    break;
                }
            }
            // The ball launches on the first frame in which both players touch their halves at
            // once.
            if (!gameStarted && topText.color == Color.clear && bottomText.color == Color.clear)
            {
                launchBall();
            }
        }
        // Untouched time builds up only after the start and outside a pause, and any touch resets
        // it. At 60 fps each frame adds 16 ms, so about 94 untouched frames reach 1500.
        if (gameStarted && !gamePaused)
        {
            if (Input.touches.Length == 0)
            {
                releaseTime += (int)(1000 * Time.deltaTime);
            }
            else
            {
                releaseTime = 0;
            }
        }

        // pausing:
        if (ballInPlay && releaseTime >= 1500)
        {
            // The velocity is saved for resuming. The ball is then stopped and its collider turned
            // off while the pause canvas is up.
            savedVelocity = ballTransformTarget.gameObject.GetComponent<Rigidbody2D>().velocity;
            ballTransformTarget.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
            ballTransformTarget.gameObject.GetComponent<Collider2D>().enabled = false;
            ballInPlay = false;
            gamePaused = true;
            releaseTime = 0;

            pauseCanvas.enabled = true;
        }
        // This is applied again on every paused frame, not once, which holds the ball still for
        // the whole pause.
        if (gamePaused)
        {
            ballTransformTarget.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
            ballTransformTarget.gameObject.GetComponent<Collider2D>().enabled = false;
            ballInPlay = false;
        }
        if (gamePaused)
        {
            // Same two-handed check as the pre-game wait: both players must touch their halves in
            // the same frame to resume.
            topResumeText.color = Color.white;
            bottomResumeText.color = Color.black;

            foreach (Touch touch in Input.touches)
            {
                if (touch.position.y > Screen.height / 2 && touch.position.x != 0)
                {
                    topResumeText.color = Color.clear;
                    break;
                }
            }
            for (int i = 0; i < Input.touchCount; ++i)
            {
                if (Input.GetTouch(i).position.y < Screen.height / 2 && Input.GetTouch(i).position.x != 0)
                {
                    bottomResumeText.color = Color.clear;
                    break;
                }
            }
            if (topResumeText.color == Color.clear && bottomResumeText.color == Color.clear)
            {
                gamePaused = false;
                ballInPlay = true;
                pauseCanvas.enabled = false;
                ballTransformTarget.gameObject.GetComponent<Collider2D>().enabled = true;
                // Restoring the saved velocity continues the ball's path from where the pause
                // stopped it.
                ballTransformTarget.gameObject.GetComponent<Rigidbody2D>().velocity = savedVelocity;
            }
        }

        // Effects are timed in play time only, so pauses and the gap after a point don't bring
        // them sooner.
        if (ballInPlay)
        {
            timePassed += (int)(1000 * Time.deltaTime);
        }

        // Subtracting the delay instead of zeroing keeps the overshoot: 10016 against 10000 leaves
        // 16 toward the next effect.
        if (timePassed >= timeDelay)
        {
            timePassed -= timeDelay;

            while (currentEffect == lastEffect)
            {
                // Round(Random.value * 5) gives 0 to 5, and the loop repeats until the result
                // differs from the last type. Both fields start at 0, so the first effect is never
                // type 0.
                currentEffect = (int)Mathf.Round(Random.value * 5);//multiply by number of unique effects
            }

            // Adds a triple in the layout LateUpdate reads: the type, an elapsed time of 0, then
            // the current standard length.
            currentEffects.Add(currentEffect);
            currentEffects.Add(0);
            currentEffects.Add(standardEffectLength);

            lastEffect = currentEffect;

            if (timeDelay > 1500)
            {
                timeDelay -= 500;
            }
            if (standardEffectLength > 4000)
            {
                standardEffectLength -= 200;
            }
        }

        // A ball past y 7.9 scores for the bottom player; a ball past -7.9 scores for the top
        // player.
        if (ballTransformTarget.position.y > 7.9 || ballTransformTarget.position.y < -7.9)
        {
            // Requiring a nonzero vertical velocity limits scoring to the first frame out of
            // bounds, because this block then zeroes the velocity.
            if (ballTransformTarget.gameObject.GetComponent<Rigidbody2D>().velocity.y != 0)
            {
                if (variableKeeper.playSFX)
                {
                    GetComponent<AudioSource>().PlayOneShot(point, 0.6f);
                }

                ballTransformTarget.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                ballTransformTarget.gameObject.GetComponent<Collider2D>().enabled = false;

                // A point restarts the effect schedule. Active effects are cleared and the timers
                // return to their start values, so the next effect comes 5 s into the next rally.
                currentEffects.Clear();
                timePassed = 5000;
                timeDelay = 10000;
                standardEffectLength = 9000;
                ballInPlay = false;

                Debug.Log("first" + gamePaused);
                if (!gamePaused)
                {
                    Invoke("resetBall", 2);
                }


                if (ballTransformTarget.position.y > 7.9)
                {
                    bottomScore++;
                }
                if (ballTransformTarget.position.y < -7.9)
                {
                    topScore++;
                }
                bottomScoreText.text = bottomScore.ToString();
                topScoreText.text = topScore.ToString();
                // Reaching 8 schedules showScore a second later, leaving the final score on screen
                // briefly before the scene changes.
                if (bottomScore >= 8 || topScore >= 8)
                {
                    Invoke("showScore", 1);
                }
            }
        }
    }

    /// <summary>
    /// The pose is rebuilt from a fixed base every frame, so effects are absolute. Each frame
    /// applies an effect's whole offset for its current progress instead of adding to the previous
    /// frame's pose.
    /// </summary>
    void LateUpdate()
    {
        transform.position = new Vector3(0, 0, -10); // make sure the camera stays where it's supposed to
        transform.rotation = Quaternion.identity; // BREAK A ROTATION 
        // Screens narrower than 2:3 get a wider field of view. For 9:16 the ratio is 0.5625, so 78
        // + (1 - 0.84375) * 65 ≈ 88.2. At 0.667 both branches give about 78, so there is no jump.
        if ((float)Screen.width / Screen.height < 0.667f)
        {
            GetComponent<Camera>().fieldOfView = 78 + (1f - ((float)Screen.width / Screen.height) * 1.5f) * 65;
        }
        else
        {
            GetComponent<Camera>().fieldOfView = 78;
        }
        

        // effects the camera:
        for (int i = 0; i < currentEffects.Count; i += 3)
        {
            // they're broken into payload types:
            if (currentEffects[i] == 0)
            {
                // this is a spin in place effect:

                transform.RotateAround(Vector3.zero, Vector3.right, (float)currentEffects[i + 1] / currentEffects[i + 2] * 360);

                // Type 0 turns the camera around the world x axis through the origin by progress ×
                // 360°. It also dollies back 0 to 5 units over the first quarter, holds 5, and
                // returns over the last quarter. For example, 1125 of 9000 ms gives 45° and 2.5
                // units.
                if (currentEffects[i + 1] < currentEffects[i + 2] * 0.25f)
                {
                    transform.Translate(Vector3.back * 5f * (currentEffects[i + 1] / (currentEffects[i + 2] * 0.25f)));
                }
                else if (currentEffects[i + 1] < currentEffects[i + 2] * 0.5f)
                {
                    transform.Translate(Vector3.back * 5f);
                }
                else if (currentEffects[i + 1] < currentEffects[i + 2] * 0.75f)
                {
                    transform.Translate(Vector3.back * 5f);
                }
                else
                {
                    transform.Translate(Vector3.back * (5f - 5f * ((currentEffects[i + 1] - currentEffects[i + 2] * 0.75f) / (currentEffects[i + 2] * 0.25f))));
                }
            }
            else if (currentEffects[i] == 1)
            {
                // Type 1 swings the camera around the world vertical axis to 180° in the first
                // tenth, holds, then unwinds. A 180° turn about down equals one about up, so the
                // switch at 90% has no jump.
                if (currentEffects[i + 1] < currentEffects[i + 2] * 0.1f)
                {
                    transform.RotateAround(Vector3.zero, Vector3.up, (currentEffects[i + 1] / (currentEffects[i + 2] * 0.1f)) * 180);
                }
                else if (currentEffects[i + 1] < currentEffects[i + 2] * 0.9f)
                {
                    transform.RotateAround(Vector3.zero, Vector3.up, 180);
                }
                else
                {
                    transform.RotateAround(Vector3.zero, Vector3.down, 180 - (currentEffects[i + 1] - currentEffects[i + 2] * 0.9f) / (currentEffects[i + 2] * 0.1f) * 180);
                }
            }
            else if (currentEffects[i] == 2)
            {
                // Type 2 tilts toward the ball at 3° per unit of offset, from 21/7 and 12.9/4.3. A
                // ball at y = 7 pitches the view by -21°, easing in over the first tenth and out
                // over the last.
                if (currentEffects[i + 1] < currentEffects[i + 2] * 0.1f)
                {
                    transform.Rotate((-ballTransformTarget.position.y / 7) * 21 * (currentEffects[i + 1] / (currentEffects[i + 2] * 0.1f)), (ballTransformTarget.position.x / 4.3f) * 12.9f * (currentEffects[i + 1] / (currentEffects[i + 2] * 0.1f)), 0);
                }
                else if (currentEffects[i + 1] < currentEffects[i + 2] * 0.9f)
                {
                    transform.Rotate((-ballTransformTarget.position.y / 7) * 21, (ballTransformTarget.position.x / 4.3f) * 12.9f, 0);
                }
                else
                {
                    transform.Rotate((-ballTransformTarget.position.y / 7) * 21 * (1f - (currentEffects[i + 1] - currentEffects[i + 2] * 0.9f) / (currentEffects[i + 2] * 0.1f)), (ballTransformTarget.position.x / 4.3f) * 12.9f * (1f - (currentEffects[i + 1] - currentEffects[i + 2] * 0.9f) / (currentEffects[i + 2] * 0.1f)), 0);
                }
            }
            else if (currentEffects[i] == 3)
            {
                // Type 3 pulls the camera 10 more units back along its view axis, easing in over
                // the first tenth and out over the last.
                if (currentEffects[i + 1] < currentEffects[i + 2] * 0.1f)
                {
                    transform.Translate(new Vector3(0, 0, -10 * ((currentEffects[i + 1] / (currentEffects[i + 2] * 0.1f)))));
                }
                else if (currentEffects[i + 1] < currentEffects[i + 2] * 0.9f)
                {
                    transform.Translate(new Vector3(0, 0, -10));
                }
                else
                {
                    transform.Translate(new Vector3(0, 0, -10 * (1f - (currentEffects[i + 1] - currentEffects[i + 2] * 0.9f) / (currentEffects[i + 2] * 0.1f))));
                }
            }
            else if (currentEffects[i] == 4)
            {
                // this is a spin in place effect:

                transform.Rotate(Vector3.forward * ((float)currentEffects[i + 1] / currentEffects[i + 2] * 360));

                // Type 4 rolls the camera about its own forward axis by progress × 360° and uses
                // the same dolly profile as type 0.
                if (currentEffects[i + 1] < currentEffects[i + 2] * 0.25f)
                {
                    transform.Translate(Vector3.back * 5f * (currentEffects[i + 1] / (currentEffects[i + 2] * 0.25f)));
                }
                else if (currentEffects[i + 1] < currentEffects[i + 2] * 0.5f)
                {
                    transform.Translate(Vector3.back * 5f);
                }
                else if (currentEffects[i + 1] < currentEffects[i + 2] * 0.75f)
                {
                    transform.Translate(Vector3.back * 5f);
                }
                else
                {
                    transform.Translate(Vector3.back * (5f - 5f * ((currentEffects[i + 1] - currentEffects[i + 2] * 0.75f) / (currentEffects[i + 2] * 0.25f))));
                }
            }
            // time passed in all payload types:
            if (ballInPlay)
            {
                // Elapsed time stops while the ball is out of play, so effects freeze in place
                // during pauses.
                currentEffects[i + 1] += (int)(1000 * Time.deltaTime);
            }
        }

        // A triple whose elapsed time has reached its duration is removed, which ends that effect.
        for (int i = 0; i < currentEffects.Count; i += 3)
        {
            if (currentEffects[i + 1] >= currentEffects[i + 2])
            {
                currentEffects.RemoveRange(i, 3);
            }
        }
    }
}
