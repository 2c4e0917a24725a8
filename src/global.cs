using System;

/// <summary>
/// State that the scenes share: the loaded settings and achievements, the magnet and the camera
/// turn during a run, and whether a pause or game-over menu is open.
/// </summary>
[Serializable]
public class global
{
    public static int G_change_pers;
    public static bool achive_1;
    public static bool achive_2;
    public static bool achive_3;
    public static bool achive_4;
    public static bool achive_5;
    public static bool achive_6;
    public static bool achive_7;
    public static bool achive_8;
    public static bool achive_9;
    public static bool achive_10;
    public static bool achive_11;
    public static bool achive_12;
    public static int sound_volume;
    public static bool magnet_gl;
    public static float pov_cam;
    public static bool open_menu;
}
