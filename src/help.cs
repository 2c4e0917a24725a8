/*
 * Shows a help image centred on screen and loads the menu scene after five seconds or when any key
 * is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class help : MonoBehaviour
{
    public float scale_;
    public float Scr_width;
    public float wait_time;
    public Texture2D logo;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        Scr_width = Screen.width;
        // Fits the image's 577-pixel width to the screen, e.g. an 1154-pixel-wide screen gives a
        // scale of 2.
        scale_ = Scr_width / 577;
    }
    public virtual void OnGUI()
    {
        wait_time += Time.deltaTime;
        if (!(wait_time <= 5)) Application.LoadLevel("menu");
        if (Input.anyKey) Application.LoadLevel("menu");
        // Subtracting half the image size centres it, and the height of 1024 uses the same scale,
        // so the aspect ratio holds.
        GUI.DrawTexture(
            new Rect(
                Screen.width / 2 - 288 * scale_,
                Screen.height / 2 - 512 * scale_,
                577 * scale_,
                1024 * scale_),
            logo);
    }
}
