/*
 * Checks the run itself: movement, lanes, jump and slide, the HUD, the pause menu, losing and
 * restarting, achievement badges, and the camera and bend that follow the hero. Every test starts
 * from the menu's play button and steers with key, swipe, click and wait commands.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class RunTests : Play
{
    static Vector3 At => Find("Zomby").transform.position;

    [Fact]
    public void HeroRunsWithItsHudChangesLaneJumpsAndSlides()
    {
        Run();
        string hud = Do("wait 1");
        Assert.InRange(At.z, 4, 5);
        // About one second in, the hero is at z 4 to 5 and the top-right label reads "5 ".
        Assert.Contains("Label (323,83 100x20) text_st \"5 \"", hud);
        Assert.Contains("text_st \"x 1\"", hud);
        Assert.Contains("text_st_l \" 1\"", hud);
        Assert.Contains("text_st_c \" 0\"", hud);
        Do("key A", "wait 2.1");
        // Lanes sit 2 apart, so one move left takes the hero from x 0 to -2.
        Assert.Equal(-2, At.x, 1);
        // An upward swipe starts a jump just as the jump key does.
        Do("swipe 0 100", "wait 0.5");
        Assert.True(At.y > 1);
        Do("wait 2", "key DownArrow");
        // A slide shrinks the collider to 0.4 high.
        Assert.Equal(0.4f, Find("Zomby").GetComponent<CapsuleCollider>().height);
    }

    [Fact]
    public void LaneChangesStopAtTheEdgeLanes()
    {
        Run();
        Do("key RightArrow", "wait 2.1", "key D", "wait 0.5");
        Assert.Equal(3, Hero.position_line);
        // At lane 3, x 2, a further right press is not taken.
        Assert.False(Hero.right_ok);
        Assert.Equal(2, At.x, 1);
    }

    [Fact]
    public void OpposingKeysTogetherBlockInput()
    {
        Run();
        // Each command presses both keys of an opposing pair in one frame.
        Do("key A D", "key W S", "key LeftArrow RightArrow", "key UpArrow DownArrow");
        Assert.Equal(2, Hero.position_line);
        Assert.False(Hero.left_ok || Hero.right_ok || Hero.jump || Hero.podkat);
    }

    [Fact]
    public void JumpLandsBackOnTheGround()
    {
        Run();
        Do("key W", "wait 2.1");
        Assert.False(Hero.jump);
        // Within 0.1 of the ground counts as landed.
        Assert.InRange(At.y, -0.1, 0.1);
    }

    [Fact]
    public void PauseStopsTimeAndOffersResumeMoreGamesAndExit()
    {
        Run();
        Do("wait 1");
        // (380,690) is the pause button.
        string menu = Do("click 380 690");
        Assert.Contains("menu_bar", menu);
        Assert.Contains("return_", menu);
        Assert.Contains("exit_", menu);
        Assert.Contains("more_game", menu);
        // The pause takes effect on the next frame, so z is read only after it.
        Do("wait 0.01");
        float z = At.z;
        Do("wait 1");
        Assert.Equal(z, At.z);
        Assert.Contains("ExternalCall window.open(", Printed("click 100 720"));
        // (320,280) resumes the run, and the hero moves again.
        Do("click 320 280", "wait 0.5");
        Assert.True(At.z > z);
        Do("click 380 690", "click 400 30");
        Assert.Equal("menu", Engine.scene);
    }

    [Fact]
    public void PausePressAfterTheLossHasBegunIsIgnored()
    {
        Run();
        // Left alone, the run hits an obstacle within 7.5 seconds.
        Do("wait 7.5");
        Assert.True(Hero.game_over_on);
        Do("click 380 690");
        Assert.False(Hero.pause_on);
    }

    [Fact]
    public void ObstacleEndsTheRunWithItsScoresThenRestartOrExit()
    {
        Run();
        Do("wait 7.5");
        Assert.True(Hero.game_over_on);
        Assert.True(Hero.animator_1.bools["game_over"]);
        // The game-over screen is not drawn within 0.5 seconds of the loss, but it is by 1.2
        // seconds.
        Assert.DoesNotContain("game_over", Do("wait 0.5"));
        string screen = Do("wait 0.7");
        Assert.Contains("DrawTexture (0,-5 450x404) game_over", screen);
        // The losing run's scores read 35, 64 and 4.
        Assert.Contains("text_st \"35 \"", screen);
        Assert.Contains("text_st_l \" 64\"", screen);
        Assert.Contains("text_st_c \"4\"", screen);
        // Restart reloads the game with the hero back at z 0. After 8.5 seconds it has lost again,
        // and exit goes to the menu.
        Do("click 220 330");
        Assert.Equal("game", Engine.scene);
        Assert.Equal(0, At.z);
        Do("wait 8.5", "click 400 30");
        Assert.Equal("menu", Engine.scene);
    }

    [Fact]
    public void ReachedConditionSlidesItsBadgeInAndStoresTheUnlock()
    {
        Run();
        Do("wait 7.5");
        // Jumping to distance 2000 meets achievement 1's condition on the next frame.
        Find("Zomby").transform.position = new Vector3(0, 0, 2000);
        Assert.Contains(" achiv_1\n", Do("wait 0.01"));
        Assert.True(global.achive_1);
        Do("wait 201");
        // The unlock reaches the prefs file within the 201 seconds waited.
        Assert.Contains("achive_1=1", File.ReadAllLines(prefs));
    }

    [Fact]
    public void CameraAndMarkersFollowTheHeroAndTheBendReachesTheMaterials()
    {
        Run();
        Do("key A", "wait 1");
        Transform camera = Find("camera").transform;
        Assert.Equal(At.z, Find("pos_1").transform.position.z);
        Assert.Equal(-2, Find("pos_1").transform.position.x);
        Assert.Equal(new Vector3(At.x, 3, At.z), camera.position);
        // Yaw is pov_cam brought into 0 to 360: -10 would give 350.
        Assert.Equal((global.pov_cam + 360) % 360, camera.eulerAngles.y, 2);
        // The run writes the hero's bend and a y of -60 into the material.
        Assert.Equal(new Vector2(Hero.izgib, -60), Hero.Mats[0].vectors["_QOffset"]);
        Start("menu");
        Do("wait 0.1");
        izgib_Locko bend = Find("backdrop").GetComponent<izgib_Locko>();
        // The menu backdrop writes its own Offset into the material with the same y of -60.
        Assert.Equal(-60, bend.Mats[0].vectors["_QOffset"].y);
        Assert.Equal(bend.Offset, bend.Mats[0].vectors["_QOffset"]);
    }
}
