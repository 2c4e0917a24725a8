/*
 * Checks what the hero picks up in the game scene: brains and their score, the bonus gauge and its
 * button, the slow and magnet bonuses, pickup effects, and how often each section shows a bonus.
 * The `Bonus` helper places a chosen bonus in the hero's path, and `Z` reads the hero's distance
 * each time it is used.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PickupTests : Play
{
    static float Z => Find("Zomby").transform.position.z;

    // Brings the first section's first bonus of that name into the middle lane, always shown.
    static void Bonus(string name, float z)
    {
        GameObject bonus = Find(name);
        // The bonus's layout may be hidden, and an inactive parent would keep the bonus from being
        // met.
        bonus.transform.parent.gameObject.SetActive(true);
        bonus.GetComponent<rnd_bonus>().rnd_b = 100;
        bonus.transform.localPosition = new Vector3(0, 0, z);
    }

    [Fact]
    public void BrainsAndTheJumpAndSlideMarksScore()
    {
        Run();
        while (Z < 31) Do("wait 0.01");
        // The jump at distance 31 collects 4 brains and scores 60. The lane change and slide later
        // bring this to 8 brains and 130.
        Do("key W", "wait 2.5");
        Assert.False(Hero.game_over_on);
        Assert.Equal(4, Hero.brain_);
        Assert.Equal(60, Hero.ochki_);
        Do("key D");
        while (Z < 75) Do("wait 0.01");
        Do("key S", "wait 2");
        Assert.False(Hero.game_over_on);
        Assert.Equal(8, Hero.brain_save);
        Assert.Equal(130, Hero.ochki_);
    }

    [Fact]
    public void BonusButtonWorksOnlyOnAFullGaugeThatStopsAtAHundred()
    {
        Run();
        Hero.brain_ = 99;
        // At 99 the gauge is not full, so the button draws as off and a press spends nothing.
        Assert.Contains("bonus_off", Do("click 60 690"));
        Assert.Equal(99, Hero.brain_);
        Do("wait 2.6");
        Assert.Equal(100, Hero.brain_);
        // Two brains were taken but the gauge stops at 100, while brain_save keeps counting both.
        Assert.Equal(2, Hero.brain_save);
        // Time scale grows with distance: at 230 it reads 1.1.
        Teleport(230);
        Do("wait 0.01");
        Assert.Equal(1.1f, Time.timeScale, 3);
        // A full gauge pressed is emptied to 0, sets achive_10, and puts time back to 1.
        Do("click 60 690", "wait 0.01");
        Assert.Equal(0, Hero.brain_);
        Assert.True(global.achive_10);
        Assert.Equal(1, Time.timeScale, 3);
    }

    [Fact]
    public void SlowBonusHalvesTimeForItsSpanAndSpawnsItsEffect()
    {
        Run();
        Bonus("slow", 3);
        Do("wait 1");
        Assert.Equal(0.5f, Time.timeScale);
        Assert.NotNull(Find("slow_effect"));
        // While paused the hero does not move, even with the slow bonus active.
        Do("click 380 690", "wait 0.01");
        float z = Z;
        Do("wait 1");
        Assert.Equal(z, Z);
        // After resuming, ten seconds is past the slow bonus's span, so time is back at 1.
        Do("click 320 280", "wait 10");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void MagnetPullsPickupsInReachForItsSpan()
    {
        Run();
        Bonus("magnet", 3);
        Do("wait 1");
        Assert.True(global.magnet_gl);
        Do("wait 3");
        // The magnet pulls in enough brains to reach 8 within these three seconds, and it is off
        // again about six seconds into the run.
        Assert.Equal(8, Hero.brain_save);
        Do("wait 2");
        Assert.False(global.magnet_gl);
    }

    [Fact]
    public void TouchedBrainTurnsIntoItsEffectAndPickupsSpin()
    {
        Run();
        Do("wait 2.3");
        GameObject[] brains = Engine.objects.Where(o => o.name == "brain").ToArray();
        // `Where` keeps engine order, so the first brain is the one touched by now, and the second
        // has not been reached.
        Assert.False(brains[0].activeSelf);
        Assert.NotNull(Find("brain_effect"));
        Assert.True(brains[1].activeSelf);
        // The untouched brain has spun 11 to 12 degrees about y by this point.
        Assert.InRange(brains[1].transform.eulerAngles.y, 11, 12);
    }

    [Fact]
    public void EffectPlaysAtTheStoredVolumeAndGoesAfterASecond()
    {
        Run();
        Do("wait 2.3");
        GameObject effect = Find("brain_effect");
        // `Start` resets `global`, so the stored volume is 0 and the effect plays silent.
        Assert.Equal(0, effect.GetComponent<AudioSource>().volume);
        Do("wait 0.7");
        Assert.DoesNotContain(effect, Engine.objects);
    }

    [Fact]
    public void BonusShowsWithItsChanceEachTimeItsSectionMoves()
    {
        Run();
        // By now the run has ended, so only the test moves the hero.
        Do("wait 7.5");
        GameObject section = Find("section");
        foreach (rnd_bonus bonus in Engine.objects.Select(o => o.GetComponent<rnd_bonus>()).Where(b => b != null))
            bonus.rnd_b = bonus.gameObject.name == "slow" ? 100 : 0;
        int slow = 0, magnet = 0;
        for (int move = 0; move < 40; move++)
        {
            // Placing the hero 50 past the section makes it count as passed, so it moves ahead and
            // picks its bonuses again.
            Hero.transform.position = new Vector3(0, 0, section.transform.position.z + 50);
            Do("wait 0.01");
            foreach (Transform piece in section.transform.children.Single(c => c.gameObject.activeSelf).children)
            {
                // A hidden slow adds 100 and a hidden magnet is scored the same way, so totals of
                // 1 to 99 mean slow appeared at least once and magnet never showed.
                if (piece.gameObject.name == "slow") slow += piece.gameObject.activeSelf ? 1 : 100;
                if (piece.gameObject.name == "magnet") magnet += piece.gameObject.activeSelf ? 100 : 1;
            }
        }
        Assert.InRange(slow, 1, 99);
        Assert.InRange(magnet, 1, 99);
    }
}
