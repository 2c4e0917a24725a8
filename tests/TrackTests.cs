/*
 * Checks that track sections are reused. A passed section moves three lengths ahead and shows one
 * random layout from its twenty.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TrackTests : Play
{
    /// <summary>
    /// A section is expected to show exactly one active layout, and `Single` fails otherwise.
    /// </summary>
    static string Layout(GameObject section) =>
        section.transform.children.Single(c => c.gameObject.activeSelf).gameObject.name;

    [Fact]
    public void PassedSectionJumpsThreeLengthsAheadShowingOneLayoutOfAllTwenty()
    {
        Run();
        // The run has ended, so only the test moves the hero.
        Do("wait 8");
        Assert.True(Hero.game_over_on);
        GameObject first = Find("section");
        Hero.transform.position = new Vector3(0, 0, 50);
        Do("wait 0.1");
        // With the section starting at 0 and 45 long, moving three lengths ahead puts it at 135.
        Assert.Equal(135, first.transform.position.z);
        var shown = new HashSet<string> { Layout(first) };
        for (int move = 0; move < 400; move++)
        {
            Hero.transform.position = new Vector3(0, 0, first.transform.position.z + 50);
            Do("wait 0.01");
            shown.Add(Layout(first));
        }
        // 400 moves are enough to see every one of the twenty layouts.
        Assert.Equal(20, shown.Count);
    }
}
