using UnityEngine;
using Xunit;

public class AnimationTests : Scene
{
    [Fact]
    public void DoorOpenTurnsTheDoor()
    {
        var door = Add<DoorOpen>();
        door.y = 90;
        Engine.Run(0.1f);
        door.start();
        Engine.Run(2.1f);
        Near(new Vector3(0, 90, 0), door.transform.localEulerAngles);
    }

    [Fact]
    public void DownMissionSlidesTheBannerAgainAndAgain()
    {
        var banner = new GameObject("banner", typeof(RectTransform)).AddComponent<DownMission>();
        var rect = banner.GetComponent<RectTransform>();
        rect.anchoredPosition = new Vector2(750, 0);
        Engine.Run(1.98f);
        Assert.InRange(rect.anchoredPosition.x, 200, 210);
        Engine.Run(0.1f);
        Assert.InRange(rect.anchoredPosition.x, 700, 750);
        Engine.Run(1);
        Assert.InRange(rect.anchoredPosition.x, 400, 550);
    }

    [Fact]
    public void ExAnimDigsAndPoursOneCycle()
    {
        var ex = Add<ExAnim>();
        ex.arm = At(0);
        ex.hand = At(0);
        ex.body = At(0);
        ex.sand = At(0);
        ex.Sandhand = At(0);
        ex.sandDig = At(0, 10);
        ex.particle = Add<ParticleSystem>();
        Engine.Run(9);
        Near(new Vector3(0, 8, 0), ex.sandDig.localPosition);
        Assert.True(ex.particle.isPlaying);
        Engine.Run(1.5f);
        Near(new Vector3(2, 2, 1.2f), ex.sand.localScale);
        Engine.Run(2);
        Assert.False(ex.particle.isPlaying);
    }

    [Fact]
    public void FreakManagerSetsTheCraneFromTheTouchAxes()
    {
        var crane = Add<CranController>();
        crane.StateScroll = 3;
        Add<FreakManager>().cranControlls = crane;
        ControlFreak2.CF2Input.SetAxis("TowerCraneL&R", 1);
        ControlFreak2.CF2Input.SetAxis("TowerCraneU&D", -1);
        ControlFreak2.CF2Input.SetAxis("Rope", 0.5f);
        Engine.Run(0.1f);
        Assert.Equal(1, crane.StateRotatPart);
        Assert.Equal(-1, crane.StateScroll);
        Assert.Equal(0, crane.StateRope);
    }

    [Fact]
    public void DestroyRemovesTheFinishAfter15Seconds()
    {
        Make().tag = "Finish";
        Add<destroy>();
        Engine.Run(14.9f);
        Assert.NotNull(GameObject.FindGameObjectWithTag("Finish"));
        Engine.Run(0.3f);
        Assert.Null(GameObject.FindGameObjectWithTag("Finish"));
    }

    [Fact]
    public void Animation6FliesThePiecesInThenToTheirSlots()
    {
        var anim = Add<animation6>();
        anim.obj = Load("wall", 2).transform;
        anim.pos = At(0, 3);
        anim.arr = Row(2, 6);
        Engine.Run(2.3f);
        Near(anim.pos.position, anim.obj.GetChild(0).position);
        Near(anim.pos.position, anim.obj.GetChild(1).position);
        Engine.Run(2.5f);
        OnSlots(anim.obj, anim.arr);
    }

    [Fact]
    public void AnimationPillarsSetsThePillarsAndCompletesTheLevel()
    {
        var rig = Rig();
        Add<GameManager>().levelComplete = Make(active: false);
        var anim = Add<animationPillars>();
        anim.pillar = Load("pillar", 2).gameObject;
        anim.obj = At(0, 3);
        anim.Factory = At(5);
        anim.arr = Row(2, 6);
        anim.start();
        Engine.Run(0.1f);
        Near(anim.Factory.position, rig.transform.position);
        Assert.Equal(-110, rig.transform.eulerAngles.y);
        Engine.Run(9);
        OnSlots(anim.pillar.transform, anim.arr);
        Engine.Run(15.5f);
        Assert.False(Complete);
        Engine.Run(0.5f);
        Assert.True(Complete);
    }
}
