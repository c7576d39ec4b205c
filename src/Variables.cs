/*
 * Holds static state shared by the other scripts: the star total, which of the four floor themes
 * are unlocked and selected, scores, and the sound and music switches.
 */
using UnityEngine;

public class Variables : MonoBehaviour
{
    public static int Total_Stars;
    public static bool enabled_Desierto;
    public static bool enabled_Hielo;
    public static bool enabled_Cueva;
    /// <summary>
    /// Each select script's click that picks its theme sets its own flag and clears the other
    /// three.
    /// </summary>
    public static bool select_Desierto;
    public static bool select_Cueva;
    public static bool select_Hielo;

    public static int stored_Highscore;
    public static int actual_Score;
    public static bool enable_Sound = true;
    public static bool enable_Music = true;
    /// <summary>
    /// Cesped starts out unlocked and selected, as the default theme.
    /// </summary>
    public static bool enabled_Cesped = true;
    public static bool select_Cesped = true;
    public static bool sonidodemoneda;
    public static bool select = true;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
