/*
 * Displays a square logo centred on screen, then loads the help scene after three seconds or when
 * any key is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class logo : MonoBehaviour
{
    public float scale_;
    public float Scr_width;
    public float wait_time;
    public Texture2D a;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        Scr_width = Screen.width;
        // Fits the 512-pixel square to the screen width, so a 1024-wide screen draws it at 1024 by
        // 1024.
        scale_ = Scr_width / 512;
    }
    public virtual void OnGUI()
    {
        wait_time += Time.deltaTime;
        // wait_time grows by Time.deltaTime on each OnGUI call, and OnGUI can run several times
        // per frame, so the delay can end before three real seconds.
        if (!(wait_time <= 3)) Application.LoadLevel("help");
        if (Input.anyKey) Application.LoadLevel("help");
        GUI.DrawTexture(
            new Rect(
                Screen.width / 2 - 256 * scale_,
                Screen.height / 2 - 256 * scale_,
                512 * scale_,
                512 * scale_),
            a);
    }
}
