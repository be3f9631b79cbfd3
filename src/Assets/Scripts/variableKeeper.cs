/*
 * Holds scores and settings in static fields that any scene's scripts read directly. Start sets
 * defaults, then replaces each one that has a PlayerPrefs key. The toggle scripts write the flags
 * back to both these fields and PlayerPrefs. The versus scene fills the versus scores for the
 * replay scene to read.
 */
using UnityEngine;

public class variableKeeper : MonoBehaviour {

    public static float classicScore;
    public static float topClassicScore;

    public static float hyperScore;
    public static float topHyperScore;

    public static float bottomVersusScore;
    public static float topVersusScore;

    public static bool playSFX;
    public static bool playMusic;
    public static bool desaturateColors;

    public static bool useBackButton;

    public static bool hyperLocked;

    void Start()
    {
        // The object survives scene loads, so Start and the resets below run only once for it.
        DontDestroyOnLoad(transform.gameObject);

        classicScore = 0.0f;
        topClassicScore = 0.0f;

        bottomVersusScore = 0.0f;
        topVersusScore = 0.0f;

        playSFX = true;
        playMusic = true;
        desaturateColors = false;
        useBackButton = true;

        hyperLocked = true;

        // A saved value replaces a default only when its key exists. A boolean reads true only
        // from a stored 1, so a stored 0 or any other number gives false.
        if (PlayerPrefs.HasKey("topClassicScore"))
        {
            topClassicScore = PlayerPrefs.GetFloat("topClassicScore");
        }
        if (PlayerPrefs.HasKey("topHyperScore"))
        {
            topHyperScore = PlayerPrefs.GetFloat("topHyperScore");
        }

        if (PlayerPrefs.HasKey("playSFX"))
        {
            playSFX = PlayerPrefs.GetInt("playSFX") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("playMusic"))
        {
            playMusic = PlayerPrefs.GetInt("playMusic") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("desaturateColors"))
        {
            desaturateColors = PlayerPrefs.GetInt("desaturateColors") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("useBackButton"))
        {
            useBackButton = PlayerPrefs.GetInt("useBackButton") == 1 ? true : false;
        }
        if (PlayerPrefs.HasKey("hyperLocked"))
        {
            hyperLocked = PlayerPrefs.GetInt("hyperLocked") == 1 ? true : false;
        }
    }
}
