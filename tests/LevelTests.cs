/*
 * Checks the shared level logic: progress is capped at 100% and completes the level once, and a
 * fade already under way ignores further calls.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
    [Fact]
    public void ProgressStopsAt100AndCompletesTheLevelOnce()
    {
        var level = Level<Level1>();
        // Two calls with amount 60 would make 120; the text is expected to stop at 100%.
        level.amount = 60;
        level.Percentage();
        Assert.False(Complete);
        level.Percentage();
        Assert.Equal("100%", level.progress.text);
        Assert.True(Complete);
        var panel = GameObject.FindObjectOfType<GameManager>().levelComplete;
        // The panel is hidden by hand, so a third call that leaves it hidden shows completion is
        // not fired again.
        panel.SetActive(false);
        level.Percentage();
        Assert.Equal("100%", level.progress.text);
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void AFadeUnderWayIsNotStartedAgain()
    {
        var level = Level<Level12>();
        level.fade();
        // The second call comes during the first fade and is dropped, so after 2.1 seconds only
        // step 1 is shown.
        level.fade();
        Engine.Run(2.1f);
        Assert.True(level.steps[1].activeSelf);
        Assert.False(level.steps[2].activeSelf);
        level.fade();
        Engine.Run(1.1f);
        Assert.True(level.steps[2].activeSelf);
    }
}
