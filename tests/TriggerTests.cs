/*
 * Covers the small trigger and collision scripts one at a time. Each test uses objects built with
 * the Scene helpers and a single entry or collision, then checks the active flags, parents or
 * printed text the script is expected to change. Some tests enter twice to show what a second
 * entry does. One test captures the console to compare the printed lines.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class TriggerTests : Scene
{
    [Fact]
    public void Enable2ObjectsShowsOneObjectAnEntry()
    {
        var script = Add<Enable2Objects>();
        script.enable = Make(active: false);
        script.enable1 = Make(active: false);
        script.disable = Make();
        Enter(script, Load("any", 0));
        Assert.True(script.enable.activeSelf);
        Assert.False(script.enable1.activeSelf);
        Assert.False(script.disable.activeSelf);
        // The second entry is expected to show enable1 as well.
        Enter(script, Load("any", 0));
        Assert.True(script.enable1.activeSelf);
    }

    [Fact]
    public void GameOverShowsForThePlayerOnly()
    {
        var gameOver = Add<GameOver>();
        gameOver.Gameover = Make(active: false);
        // An Enemy entry leaves the panel hidden; only the Player entry shows it.
        Enter(gameOver, Load("Enemy", 0));
        Assert.False(gameOver.Gameover.activeSelf);
        Enter(gameOver, Load("Player", 0));
        Assert.True(gameOver.Gameover.activeSelf);
    }

    [Fact]
    public void ArrowsSwapOnTheirEntries()
    {
        var single = Add<arrow>();
        single.arrows = Make(active: false);
        Enter(single, Load("any", 0));
        Assert.True(single.arrows.activeSelf);

        var swap = Add<arrows>();
        Fill(swap);
        swap.Coll.SetActive(false);
        // Coll turns on only for a load tagged with pick; the "other" load leaves it off.
        swap.pick = "p";
        Engine.Run(0.1f);
        Enter(swap, Load("other", 0));
        Assert.False(swap.Coll.activeSelf);
        Enter(swap, Load("p", 0));
        Assert.True(swap.Coll.activeSelf);
        Assert.False(swap.arrowfalse.activeSelf);
        Assert.False(swap.highlight.activeSelf);
        // With arrowfalse shown by hand, a Player entry is expected to leave it shown.
        swap.arrowfalse.SetActive(true);
        Enter(swap, Load("Player", 0));
        Assert.True(swap.arrowfalse.activeSelf);

        var first = Add<arrowsActive>();
        first.objActive = Make(active: false);
        first.objFalse = Make();
        Enter(first, Load("any", 0));
        Assert.True(first.objActive.activeSelf);
        Assert.False(first.objFalse.activeSelf);
    }

    [Fact]
    public void ChangeParentPutsThePlayerOnTheCoil()
    {
        var script = Add<changeParent>();
        script.coil = At(3);
        var player = Load("Player", 0);
        // The entry moves the player's transform under coil.
        Enter(script, player);
        Assert.Same(script.coil, player.transform.parent);
    }

    [Fact]
    public void ChecFreezesTheBodyOnATaggedCollision()
    {
        var body = Add<chec>();
        body.s = "s";
        body.gameObject.AddComponent<Rigidbody>();
        var mesh = body.gameObject.AddComponent<MeshCollider>();
        // A collision with an object tagged s makes the body kinematic and disables its mesh
        // collider.
        Engine.Collide(mesh, Load("s", 0));
        Assert.True(body.GetComponent<Rigidbody>().isKinematic);
        Assert.False(mesh.enabled);
    }

    [Fact]
    public void FillMovesTheLoadOnTheFirstEntryOnly()
    {
        var script = Add<fill>();
        Fill(script);
        script.stone.SetActive(false);
        // dest sits at local (4,0,0), and 2.1 seconds after the first entry obj is expected at
        // that same local position.
        script.dest.transform.localPosition = new Vector3(4, 0, 0);
        Engine.Run(0.1f);
        Enter(script, Load("any", 0));
        Assert.True(script.stone.activeSelf);
        Engine.Run(2.1f);
        Near(new Vector3(4, 0, 0), script.obj.transform.localPosition);
        script.stone.SetActive(false);
        // With stone hidden again, a second entry does not show it, so the move happens only once.
        Enter(script, Load("any", 0));
        Assert.False(script.stone.activeSelf);
    }

    [Fact]
    public void Level1comAddsTheAmountOnEachEntry()
    {
        var level = Level<Level1>();
        level.amount = 10;
        var script = Add<level1com>();
        script.level = level;
        Enter(script, Load("any", 0));
        Enter(script, Load("any", 0));
        // Two entries with amount 10 add up to 20%.
        Assert.Equal("20%", level.progress.text);
    }

    [Fact]
    public void LinesShowsAStone()
    {
        var stone = Load("Stone", 0);
        var renderer = stone.gameObject.AddComponent<MeshRenderer>();
        renderer.enabled = false;
        Enter(Add<lines>(), stone);
        Assert.True(renderer.enabled);
    }

    [Fact]
    public void CheckAndAnimationwallsLog()
    {
        var log = new StringWriter();
        // Console output goes into log; carriage returns are dropped so the comparison holds with
        // either line ending.
        Console.SetOut(log);
        Enter(Add<check>(), Load("Crate", 0));
        Add<animationwalls>().OnEventTrigger();
        // check is expected to print the entering object's tag, and animationwalls a fixed line.
        Assert.Equal("Crate\nddd\n", log.ToString().Replace("\r", ""));
    }
}
