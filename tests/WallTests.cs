/*
 * Checks the level 11 and 13 wall scripts: placing a wall load on its slots, a level part that
 * fades after a fixed wait, and blocks joined onto a building body. Timing is checked by engine
 * runs that end just before and just after the expected moment.
 */
using UnityEngine;
using Xunit;

public class WallTests : Scene
{
    [Fact]
    public void Wall11PlacesTheWallAndFadesEightSecondsLater()
    {
        var level = Level<Level11>();
        Add<AttachOnCollision_QR2>();
        var wall = Add<Wall11>();
        Make().transform.parent = wall.transform;
        wall.s = "w";
        wall.pos = At(0, 3);
        wall.arr = Row(2, 6);
        var load = Load("w", 2);
        Enter(wall, load);
        Engine.Run(2.6f);
        Near(wall.pos.position, load.transform.position);
        OnSlots(load.transform, wall.arr);
        Assert.Equal("25%", level.progress.text);
        Assert.False(level.steps[1].activeSelf);
        // The fade to step 1 is expected about eight seconds after placement, not at it.
        Engine.Run(8);
        Assert.True(level.steps[1].activeSelf);
    }

    [Fact]
    public void Level2partShowsTheSecondWallAfter25Seconds()
    {
        var level = Level<Level11>();
        Add<level2part>();
        // The fade comes between 24.9 and 25.1 seconds.
        Engine.Run(24.9f);
        Assert.False(level.steps[1].activeSelf);
        Engine.Run(0.2f);
        Assert.True(level.steps[1].activeSelf);
    }

    [Fact]
    public void WallBlocksFreezesTheCarAndJoinsTheWallToTheBuilding()
    {
        Level<Level13>();
        var blocks = Add<WallBlocks>();
        blocks.Tag = "b";
        blocks.arr = Row(2, 6);
        blocks.body = At(9);
        blocks.car = Make();
        blocks.car.AddComponent<Rigidbody>();
        var load = Load("b", 2);
        Enter(blocks, load);
        // The entry freezes the car at once, before any run.
        Assert.True(blocks.car.GetComponent<Rigidbody>().isKinematic);
        Engine.Run(1.1f);
        // Both pieces leave the load and become children of body, lying on the arr slots.
        Assert.Equal(0, load.transform.childCount);
        Assert.Equal(2, blocks.body.childCount);
        OnSlots(blocks.body, blocks.arr);
    }
}
