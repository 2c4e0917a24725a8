/*
 * After 7.5 seconds, with game_over_on set and game_over_ not, a hero moved to z 1500 must show
 * "1.5 " in text_st, at once and 1.5 s later.
 */
using UnityEngine;
using Xunit;

public class HudTests : Play
{
    [Fact]
    public void DistanceFromAThousandShowsThousandsDotHundreds()
    {
        Run();
        Do("wait 7.5");
        Assert.True(Hero.game_over_on);
        Assert.False(Hero.game_over_);
        Hero.transform.position = new Vector3(0, 0, 1500);
        Assert.Contains("text_st \"1.5 \"", Do("wait 0.01"));
        Assert.Contains("text_st \"1.5 \"", Do("wait 1.5"));
    }
}
