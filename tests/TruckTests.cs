/*
 * Exercises the level 7 truck and base scripts: unloading bricks onto slot rows, laying the ground
 * base with a rope, and the timed wall animation. Tests build the slot rows with Row and enter
 * loads through each script's trigger. After engine runs, they check that the children line up
 * with the slots and that progress and fade steps change as expected.
 */
using UnityEngine;
using Xunit;

public class TruckTests : Scene
{
    [Fact]
    public void BoxUnloadsTwoLoadsAndFadesOnce()
    {
        var level = Level<Level7>();
        Add<AttachOnCollision_QR2>();
        var truck = Add<box>();
        truck.s = "b";
        truck.brick = At(0, 2);
        truck.arm = At(0);
        truck.pos = Row(2, 3);
        truck.pos2 = Row(2, 4);
        // The arm's yaw is 30 for the first run and then turned to 90; the test expects 30 back
        // once both loads are placed.
        truck.arm.localEulerAngles = new Vector3(0, 30, 0);
        Engine.Run(0.1f);
        truck.arm.localEulerAngles = new Vector3(0, 90, 0);
        var first = Load("b", 2);
        Enter(truck, first);
        // The first load lands on pos and the second on pos2. After the second load the level
        // fades to step 1 only.
        Engine.Run(3);
        OnSlots(first.transform, truck.pos);
        Assert.Equal("25%", level.progress.text);
        var second = Load("b", 2);
        Enter(truck, second);
        Engine.Run(3);
        OnSlots(second.transform, truck.pos2);
        Near(new Vector3(0, 30, 0), truck.arm.localEulerAngles);
        Assert.True(level.steps[1].activeSelf);
        Assert.False(level.steps[2].activeSelf);
    }

    [Fact]
    public void BaseFixLaysTheBase()
    {
        var level = Level<Level7>();
        var rope = Add<AttachOnCollision_QR2>();
        var fix = Add<baseFix>();
        var load = Load("GroundCubes", 2);
        fix.obj1 = load.gameObject;
        Fill(fix);
        fix.pillar.SetActive(false);
        fix.to.transform.position = new Vector3(0, 0, 9);
        fix.pos1 = At(0, 2);
        fix.pos = Row(2, 3);
        fix.pos[1].localScale = new Vector3(2, 2, 2);
        fix.rope = rope;
        fix.var = 20;
        fix.aud = Add<AudioSource>();
        fix.percent = level;
        // The rope collides with the load before the fix trigger is entered. The fix and its arrow
        // then hide at once, the load is unparented and progress reads var, 20%.
        Engine.Collide(rope.gameObject.AddComponent<BoxCollider>(), load);
        Engine.Run(0.1f);
        Enter(fix, load);
        Assert.False(fix.gameObject.activeSelf);
        Assert.False(fix.arrow.activeSelf);
        Assert.Null(load.transform.parent);
        Assert.Equal("20%", level.progress.text);
        // Five seconds later the load sits on pos1 and child 1 has pos[1]'s scale. The audio is
        // playing, Frm is at to and the pillar is shown.
        Engine.Run(5);
        Near(fix.pos1.position, load.transform.position);
        OnSlots(load.transform, fix.pos);
        Near(new Vector3(2, 2, 2), load.transform.GetChild(1).localScale);
        Assert.True(fix.aud.isPlaying);
        Near(fix.to.transform.position, fix.Frm.transform.position);
        Assert.True(fix.pillar.activeSelf);
    }

    [Fact]
    public void AnimationLevel7BuildsTheWallAndReportsHalf()
    {
        var level = Level<Level7>();
        var anim = Add<animationLevel7>();
        anim.wall = Load("wall", 4).gameObject;
        anim.Parent = Make();
        anim.arr = Row(4, 5);
        // Progress is still unset at 3.9 seconds and reads 50% by 4.1, with the wall's four
        // children on the row.
        Engine.Run(3.9f);
        Assert.Null(level.progress.text);
        Engine.Run(0.2f);
        Assert.Equal("50%", level.progress.text);
        OnSlots(anim.Parent.transform, anim.arr);
    }
}
