/*
 * Loads saved settings and achievement flags from PlayerPrefs into the static global fields, then
 * after a short delay switches to the "logo" scene. Unity runs Start once before the first Update,
 * so the globals are filled before the countdown can end.
 */
using UnityEngine;

public class perehod : MonoBehaviour
{
    /// <summary>
    /// Seconds left before the scene switch, 0.1 by default; a value set in the Inspector replaces
    /// it.
    /// </summary>
    public float _time = 0.1f;
    /// <summary>
    /// Raw stored values of the twelve achievements, as read in Start.
    /// </summary>
    public int achive_1;
    public int achive_2;
    public int achive_3;
    public int achive_4;
    public int achive_5;
    public int achive_6;
    public int achive_7;
    public int achive_8;
    public int achive_9;
    public int achive_10;
    public int achive_11;
    public int achive_12;

    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a fresh install gets 0
        // here and for every value below.
        global.G_change_pers=PlayerPrefs.GetInt("change_pers");

        // Only a stored 1 counts as earned; 0, a missing key or any other number sets the flag
        // false, and the same rule repeats for all twelve.
        achive_1 = PlayerPrefs.GetInt("achive_1"); if (achive_1 == 1) global.achive_1=true; else global.achive_1 = false;
        achive_2 = PlayerPrefs.GetInt("achive_2"); if (achive_2 == 1) global.achive_2=true; else global.achive_2 = false;
        achive_3 = PlayerPrefs.GetInt("achive_3"); if (achive_3 == 1) global.achive_3=true; else global.achive_3 = false;
        achive_4 = PlayerPrefs.GetInt("achive_4"); if (achive_4 == 1) global.achive_4=true; else global.achive_4 = false;
        achive_5 = PlayerPrefs.GetInt("achive_5"); if (achive_5 == 1) global.achive_5=true; else global.achive_5 = false;
        achive_6 = PlayerPrefs.GetInt("achive_6"); if (achive_6 == 1) global.achive_6=true; else global.achive_6 = false;
        achive_7 = PlayerPrefs.GetInt("achive_7"); if (achive_7 == 1) global.achive_7=true; else global.achive_7 = false;
        achive_8 = PlayerPrefs.GetInt("achive_8"); if (achive_8 == 1) global.achive_8=true; else global.achive_8 = false;
        achive_9 = PlayerPrefs.GetInt("achive_9"); if (achive_9 == 1) global.achive_9=true; else global.achive_9 = false;
        achive_10 = PlayerPrefs.GetInt("achive_10"); if (achive_10 == 1) global.achive_10=true; else global.achive_10 = false;
        achive_11 = PlayerPrefs.GetInt("achive_11"); if (achive_11 == 1) global.achive_11=true; else global.achive_11 = false;
        achive_12 = PlayerPrefs.GetInt("achive_12"); if (achive_12 == 1) global.achive_12=true; else global.achive_12 = false;

        global.sound_volume=PlayerPrefs.GetInt("sound_volume");
    }

    void Update()
    {
        _time -= Time.deltaTime;
        // The scene loads once the timer goes below zero; with 0.1 s at 60 fps (about 0.0167 s a
        // frame) that takes roughly six or seven frames.
        if ( !( _time >= 0 ) ) Application.LoadLevel("logo");
    }
}
