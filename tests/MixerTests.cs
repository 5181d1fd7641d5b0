/*
 * Runs the worker hand-over of level 10 and the timed mission panel. The first test sends the
 * player vehicle into the worker's trigger and checks, after a long run, the pile size, the
 * progress and the panels shown. It also checks that the camera rig has moved to the character.
 * The second test times how long the panel stays visible.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MixerTests : Scene
{
    [Fact]
    public void WorkerTruePoursTheMixAndHandsOverToTheCharacter()
    {
        var level = Level<Level10>();
        var mission = Add<MissionUI>();
        mission.Panel = Make(active: false);
        var rig = Rig();
        var worker = Add<WorkerTrue>();
        Fill(worker);
        worker.TPS.SetActive(false);
        worker.last.SetActive(false);
        // The character's spot, (7,0,0), is where the rig is expected to end up.
        worker.character.transform.position = new Vector3(7, 0, 0);
        worker.screen = Add<Image>();
        worker.part = Add<ParticleSystem>();
        // A pile size of 3 on each axis is the scale the pile is expected to reach.
        worker.PileX = worker.PileY = worker.PileZ = 3;
        var vehicle = Load("Player", 0);
        Engine.Run(0.1f);
        Enter(worker, vehicle);
        Assert.True(vehicle.GetComponent<Rigidbody>().isKinematic);
        Engine.Run(10.5f);
        Near(new Vector3(3, 3, 3), worker.pile.transform.localScale);
        Assert.Equal("25%", level.progress.text);
        Assert.True(mission.Panel.activeSelf);
        Assert.True(worker.TPS.activeSelf);
        Assert.True(worker.last.activeSelf);
        Near(new Vector3(7, 0, 0), rig.transform.position);
    }

    [Fact]
    public void MissionPanelHidesAgainAfterItsSeconds()
    {
        var mission = Add<MissionUI>();
        mission.Panel = Make(active: false);
        // The panel is shown for 3 seconds: it is still visible at 2.9 and gone by 3.1.
        mission.panel(3);
        Engine.Run(2.9f);
        Assert.True(mission.Panel.activeSelf);
        Engine.Run(0.2f);
        Assert.False(mission.Panel.activeSelf);
    }
}
