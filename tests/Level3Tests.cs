/*
 * Drives the third-level unloading scripts through trigger entries and engine runs, then checks
 * car bodies, arrows, progress text and where a load and its children end up. Each test builds its
 * objects with the Scene helpers and runs the engine for 0.1 before the first entry. It checks
 * state right after the entry and again after a longer run, once the placement is expected to be
 * finished.
 */
using UnityEngine;
using Xunit;

public class Level3Tests : Scene
{
    [Fact]
    public void AnimForlevel3PlacesAPickedLoadOnly()
    {
        var level = Level<Level3>();
        // amount is what one placed load adds to progress, so with 10 the text is expected to read
        // 10% after the single accepted entry.
        level.amount = 10;
        var anim = Add<animForlevel3>();
        Fill(anim);
        anim.car.AddComponent<Rigidbody>();
        anim.arrowActive.SetActive(false);
        anim.level = level;
        anim.pick = "x";
        anim.Parent = At(0, 1);
        anim.arr = Row(2, 5);
        var load = Load("Picked", 2);
        anim.obj = load.transform;
        // The static Picked flag is set before the entry, and the script is expected to clear it
        // once it takes the load.
        AttachOnCollision_QR2.Picked = true;
        Engine.Run(0.1f);
        // A load other than obj is ignored, so the arrow stays hidden.
        Enter(anim, Load("Other", 0));
        Assert.False(anim.arrowActive.activeSelf);
        Enter(anim, load);
        Assert.True(anim.car.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal("10%", level.progress.text);
        Assert.False(AttachOnCollision_QR2.Picked);
        // After 2.5 more seconds the load should sit under Parent with its two children on the two
        // slots. The car body is released, the highlight is hidden and the arrow is shown again.
        Engine.Run(2.5f);
        Assert.Same(anim.Parent, load.transform.parent);
        Near(anim.arr[0].position, load.transform.position);
        OnSlots(load.transform, anim.arr);
        Assert.False(anim.car.GetComponent<Rigidbody>().isKinematic);
        Assert.False(anim.highlight.activeSelf);
        Assert.True(anim.arrowActive.activeSelf);
    }

    [Fact]
    public void AnimForlevel8PlacesTheLoadAndHandsBackTheCrane()
    {
        var level = Level<Level3>();
        level.amount = 5;
        var rig = Rig();
        var anim = Add<animforlevel8>();
        Fill(anim);
        anim.arrowActive.SetActive(false);
        // The crane component is added so the test can check that it is enabled again at the end.
        anim.crain.AddComponent<CraneControl_QR2>();
        anim.hook.transform.position = new Vector3(0, 9, 0);
        anim.level = level;
        anim.Parent = At(0, 1);
        anim.pos1 = At(0, 2);
        // pos1's scale of 2 is expected to be copied onto the load.
        anim.pos1.localScale = new Vector3(2, 2, 2);
        anim.arr = Row(2, 5);
        var load = Load("any", 2);
        anim.obj = load.transform;
        Engine.Run(0.1f);
        Enter(anim, load);
        Assert.False(anim.highlight.activeSelf);
        Assert.True(anim.arrowActive.activeSelf);
        // Seven seconds in, the load rests on pos1 and the hook is at the camera rig, yet progress
        // is still unset; the 5% appears only in the next 0.4 seconds.
        Engine.Run(7);
        Near(anim.pos1.position, load.transform.position);
        Near(new Vector3(2, 2, 2), load.transform.localScale);
        OnSlots(load.transform, anim.arr);
        Assert.True(anim.crain.GetComponent<CraneControl_QR2>().enable);
        Near(anim.hook.transform.position, rig.transform.position);
        Assert.Null(level.progress.text);
        Engine.Run(0.4f);
        Assert.Equal("5%", level.progress.text);
    }

    [Fact]
    public void DropFillsTheTruckOnlyFromAFullBucket()
    {
        var level = Level<Level3>();
        var bucket = Add<pickup>();
        bucket.sand = Make(active: false);
        // The bucket's tag matches the pile's tag, which lets the bucket's entry into the pile
        // count as filling.
        bucket.Tag = "Sand";
        var truck = Add<drop>();
        Fill(truck);
        truck.sand.SetActive(false);
        truck.pile.tag = "Sand";
        truck.particle = Add<ParticleSystem>();
        truck.particle.Play();
        Engine.Run(0.1f);
        // A particle hit before the bucket has reached the pile does not show the sand.
        truck.gameObject.SendMessage("OnParticleCollision", truck.particle.gameObject);
        Assert.False(truck.sand.activeSelf);
        Enter(bucket, truck.pile.AddComponent<BoxCollider>());
        truck.gameObject.SendMessage("OnParticleCollision", truck.particle.gameObject);
        Assert.True(truck.sand.activeSelf);
        Assert.False(bucket.sand.activeSelf);
        Assert.False(truck.arrow.activeSelf);
        // After a second fill, 2.1 seconds stop the particles, hide the pile and fade the level to
        // step 1 only. Another 2.1 seconds grow the sand to scale 15.
        Enter(bucket, truck.pile.GetComponent<BoxCollider>());
        truck.gameObject.SendMessage("OnParticleCollision", truck.particle.gameObject);
        Engine.Run(2.1f);
        Assert.False(truck.particle.isPlaying);
        Assert.False(truck.pile.activeSelf);
        Assert.True(level.steps[1].activeSelf);
        Assert.False(level.steps[2].activeSelf);
        Engine.Run(2.1f);
        Near(new Vector3(15, 15, 15), truck.sand.transform.localScale);
    }
}
