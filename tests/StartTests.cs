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
        Assert.False(global.achive_5);
        Assert.Equal(1, global.sound_volume);
        Assert.Equal("perehod", Engine.scene);
        Do("wait 0.1");
        Assert.Equal("logo", Engine.scene);
    }
}
