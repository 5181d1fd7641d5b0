using UnityEngine;
using Xunit;

public class DomeTests : Scene
{
    [Fact]
    public void Domb1SlotsPlaceAndShowBothPieces()
    {
        for (int round = 0; round < 2; round++)
        {
            Engine.Clear();
            var level = Level<Level12>();
            Add<AttachOnCollision_QR2>();
            var arr = Row(3, 5);
            foreach (var piece in arr)
            {
                piece.gameObject.AddComponent<BoxCollider>();
                piece.gameObject.SetActive(false);
            }
            var arrow = Make(active: false);
            var loads = new[] { Load("s", 0), Load("s", 0) };
            foreach (var load in loads)
            {
                var slot = Add<Domb1>();
                slot.s = "s";
                slot.arr = arr;
                slot.arrow = arrow;
                Enter(slot, load);
            }
            Engine.Run(2.5f);
            for (int i = 0; i < 2; i++)
            {
                Near(arr[i].position, loads[i].transform.position);
                Assert.False(loads[i].gameObject.activeSelf);
                Assert.True(arr[i].gameObject.activeSelf);
            }
            Assert.Equal("30%", level.progress.text);
            Assert.True(level.steps[1].activeSelf);
            Assert.True(arrow.activeSelf);
        }
    }

    [Fact]
    public void Domb2PlacesLoadsAndFadesOnTheSecond()
    {
        for (int round = 0; round < 2; round++)
        {
            Engine.Clear();
            var level = Level<Level12>();
            Add<AttachOnCollision_QR2>();
            var pos = At(0, 3);
            var arr = Row(2, 6);
            var loads = new[] { Load("d", 2), Load("d", 2) };
            foreach (var load in loads)
            {
                var slot = Add<Domb2>();
                slot.Tag = "d";
                slot.pos = pos;
                slot.arr = arr;
                Enter(slot, load);
                Engine.Run(1.1f);
                Assert.Equal(load == loads[1], level.steps[1].activeSelf);
            }
            Engine.Run(4.5f);
            foreach (var load in loads)
            {
                Near(pos.position, load.transform.position);
                OnSlots(load.transform, arr);
            }
            Assert.Equal("30%", level.progress.text);
            Assert.True(level.steps[1].activeSelf);
        }
    }

    [Fact]
    public void DomeDestinationBuildsTheDomeAndCompletesTheLevel()
    {
        var level = Level<Level12>();
        Add<AttachOnCollision_QR2>();
        var rig = Rig();
        var dome = Add<DomeDestination>();
        Make().transform.parent = dome.transform;
        dome.Tag = "dome";
        dome.pos = At(0, 4);
        dome.body = At(0);
        dome.arr = Row(3, 8);
        foreach (var slot in dome.arr)
        {
            slot.localScale = new Vector3(2, 2, 2);
        }
        var load = Load("dome", 3);
        Engine.Run(0.1f);
        Enter(dome, load);
        Engine.Run(8);
        Near(dome.pos.position, rig.transform.position);
        OnSlots(load.transform, dome.arr);
        Near(new Vector3(2, 2, 2), load.transform.GetChild(2).localScale);
        Assert.Equal("100%", level.progress.text);
        Assert.True(Complete);
    }
}
