/*
 * Checks that the countdown shows Drei, Zwei, Eins and Go one second apart and fires Start_Jetzt
 * once, only after Go has shown for a second. Also checks that Start_OBJ raises Start_Event once
 * when the scene starts.
 */
using UnityEngine;
using Xunit;

public class StartTests : SceneTest
{
    [Fact]
    public void Countdown_shows_three_two_one_go_a_second_each_then_starts()
    {
        var countdown = Wire(Add<Countdown>());
        int started = 0;
        countdown.Start_Jetzt.AddListener(() => started++);
        countdown.Los_gehts();
        Assert.True(countdown.Drei.activeSelf);
        foreach (var next in new[] { countdown.Zwei, countdown.Eins, countdown.Go })
        {
            Engine.Run(1);
            Assert.True(next.activeSelf);
        }
        Assert.Equal(0, started);
        Engine.Run(1);
        Assert.False(countdown.Go.activeSelf);
        Assert.Equal(1, started);
    }

    [Fact]
    public void Start_OBJ_fires_its_event_at_start()
    {
        var start = Add<Start_OBJ>();
        int fired = 0;
        start.Start_Event.AddListener(() => fired++);
        Engine.Run(0.04f);
        Assert.Equal(1, fired);
    }
}
