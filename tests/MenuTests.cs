/*
 * Checks the main menu scene. Each test starts it with a reset `global` and then drives it with
 * click and wait commands. The assertions read the GUI text that `Do` returns, the engine's scene,
 * time scale and quit flag, and the PlayerPrefs file written on exit.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MainPageShowsTheChosenModelOpensLinksAndPlays()
    {
        Start("menu");
        // Set before the first frame so that the menu picks which model to show from it.
        global.G_change_pers = 2;
        // Zeroed so the next assertion proves that the menu's first frame puts time back to 1.
        Time.timeScale = 0;
        Do("wait 0.01");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Find("zomb_2").activeSelf);
        Assert.False(Find("zomb_1").activeSelf);
        Assert.False(Find("zomb_2_change").activeSelf);
        string printed = Printed("click 100 700", "click 100 190");
        // Each link click prints one call, and splitting on the marker gives one more piece than
        // there are matches: two clicks give 3 pieces, so the count is 2.
        Assert.Equal(2, printed.Split("ExternalCall window.open(").Length - 1);
        Do("click 300 350");
        Assert.Equal("game", Engine.scene);
    }

    [Fact]
    public void SoundToggleIsStoredOnExit()
    {
        Start("menu");
        global.sound_volume = 1;
        Assert.Contains("sound_on", Do("wait 0.01"));
        // (360,680) is the sound button, and pressing it turns volume 1 into 0.
        Assert.Contains("sound_off", Do("click 360 680", "wait 0.01"));
        // (400,30) is the exit button, and the toggled volume reaches the prefs file only through
        // this exit path.
        Do("click 400 30");
        Assert.True(Engine.quit);
        Assert.Contains("sound_volume=0", File.ReadAllLines(prefs));
    }

    /// <summary>
    /// Any nonzero stored volume counts as on and is brought down to 1, so 5 shows sound_on and
    /// leaves 1.
    /// </summary>
    [Theory]
    [InlineData(0, "sound_off", 0)]
    [InlineData(1, "sound_on", 1)]
    [InlineData(5, "sound_on", 1)]
    public void SoundFlagFollowsTheStoredVolume(int stored, string button, int volume)
    {
        Start("menu");
        global.sound_volume = stored;
        Assert.Contains(button, Do("wait 0.01"));
        Assert.Equal(volume, global.sound_volume);
    }

    [Fact]
    public void AchievementGridOpensLockedAndUnlockedTilesAndGoesBack()
    {
        Start("menu");
        global.achive_2 = true;
        string grid = Do("click 340 170");
        // Tiles are 109 pixels wide, and the second starts 155 pixels after the first, so (60,200)
        // falls in tile 1 and (225,200) in tile 2.
        Assert.Contains("Button (15,149 109x109) achive_no", grid);
        Assert.Contains("Button (170,149 109x109) achive_2_btn", grid);
        Assert.Contains("achive_12_btn", grid);
        // With only achive_2 set, the grid must show exactly ten locked tiles.
        Assert.Equal(10, grid.Split("achive_no").Length - 1);
        string locked = Do("click 60 200", "wait 0.01");
        Assert.Contains("TextArea (63,232 325x308) achive_name_text_Style \"achive_name_text_1\"", locked);
        Assert.Contains("achive_text_Style \"achive_text_1\"", locked);
        Assert.Contains("achive_1_btn", locked);
        // (80,690) is the back button on the detail view, the grid and the character page.
        Assert.Contains("achive_no", Do("click 80 690", "wait 0.01"));
        Assert.Contains("\"achive_name_text_2\"", Do("click 225 200", "wait 0.01"));
        // Two presses step back from the detail view to the grid and then to the main menu.
        Do("click 80 690", "click 80 690");
        Assert.Contains("menu_bar", Do("wait 0.01"));
    }

    [Fact]
    public void CharacterPageShowsItsBarAndGoesBack()
    {
        Start("menu");
        string page = Do("click 340 540", "wait 0.01");
        Assert.Contains("DrawTexture (-11,-5 474x811) off_bar", page);
        Assert.Contains("back_buton", page);
        Do("click 80 690");
        Assert.Contains("menu_bar", Do("wait 0.01"));
    }
}
