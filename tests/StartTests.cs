/*
 * Checks the start-up chain: the loader reads saved settings and opens the logo, the logo times
 * out into help, and help opens the menu on any key.
 */
using UnityEngine;
using Xunit;

public class StartTests : Play
{
    [Fact]
    public void LoaderReadsSavedSettingsThenLoadsLogo()
    {
        Start("perehod", "change_pers=3", "achive_2=1", "achive_5=2", "sound_volume=1");
        Do("wait 0.05");
        Assert.Equal(3, global.G_change_pers);
        Assert.True(global.achive_2);
        // Only 1 unlocks an achievement, so a stored 2 leaves it locked.
        Assert.False(global.achive_5);
        Assert.Equal(1, global.sound_volume);
        // The loader is still showing at 0.05 seconds and has opened the logo by 0.15.
        Assert.Equal("perehod", Engine.scene);
        Do("wait 0.1");
        Assert.Equal("logo", Engine.scene);
    }

    [Fact]
    public void LogoFillsTheScreenWidthThenLoadsHelpAfterThreeSeconds()
    {
        Start("logo");
        // The logo is drawn as a 450-pixel square at y 150 and gives way to help after about 3
        // seconds.
        Assert.Contains("DrawTexture (0,150 450x450) a", Do("wait 2.9"));
        Do("wait 0.2");
        Assert.Equal("help", Engine.scene);
    }

    [Fact]
    public void HelpFillsTheScreenWidthThenLoadsMenuOnAnyKey()
    {
        Start("help");
        // Help is drawn 450 by 799 at y -24.
        Assert.Contains("DrawTexture (0,-24 450x799) logo", Do("wait 4"));
        Do("key S");
        Assert.Equal("menu", Engine.scene);
    }
}
