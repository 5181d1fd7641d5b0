/*
 * Base class for the tests: its constructor clears the engine, so each test starts empty. Its
 * static helpers build objects, levels, loads and camera rigs, fire trigger entries and compare
 * positions within a small tolerance. Parallel runs are off for the whole assembly, because every
 * test clears and uses the one static engine.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene
{
    protected Scene()
    {
        Engine.Clear();
    }

    protected static GameObject Make(float x = 0, float y = 0, float z = 0, bool active = true)
    {
        var gameObject = new GameObject("object");
        gameObject.transform.position = new Vector3(x, y, z);
        gameObject.SetActive(active);
        return gameObject;
    }

    protected static Transform At(float x, float y = 0) => Make(x, y).transform;

    protected static Transform[] Row(int count, float y)
    {
        var row = new Transform[count];
        for (int i = 0; i < count; i++)
        {
            row[i] = At(i, y);
        }
        return row;
    }

    /// <summary>
    /// Builds a tagged body with a Rigidbody and pieces children at z = 1, 2, and so on; with
    /// pieces 2 the children sit at (0,0,1) and (0,0,2). It returns the BoxCollider, which serves
    /// as the other side of a trigger.
    /// </summary>
    protected static Collider Load(string tag, int pieces)
    {
        var load = Make();
        load.tag = tag;
        load.AddComponent<Rigidbody>();
        for (int i = 0; i < pieces; i++)
        {
            Make(0, 0, i + 1).transform.parent = load.transform;
        }
        return load.AddComponent<BoxCollider>();
    }

    protected static T Add<T>() where T : Component => Make().AddComponent<T>();

    /// <summary>
    /// Gives each public GameObject field that is still null a new active object. Fields already
    /// set are kept, which is why some tests assign a field before calling Fill.
    /// </summary>
    protected static void Fill(object script)
    {
        foreach (var field in script.GetType().GetFields())
        {
            if (field.FieldType == typeof(GameObject) && field.GetValue(script) == null)
            {
                field.SetValue(script, Make());
            }
        }
    }

    /// <summary>
    /// Builds a level with an image, a progress text and three steps with only the first active. It
    /// also adds a GameManager whose inactive levelComplete panel Complete reads.
    /// </summary>
    protected static T Level<T>() where T : Level
    {
        var level = Add<T>();
        level.screen = Add<Image>();
        level.progress = Add<Text>();
        level.steps = new[] { Make(), Make(active: false), Make(active: false) };
        Add<GameManager>().levelComplete = Make(active: false);
        return level;
    }

    protected static bool Complete => GameObject.FindObjectOfType<GameManager>().levelComplete.activeSelf;

    protected static FreeLookCam Rig()
    {
        var rig = Add<FreeLookCam>();
        rig.gameObject.AddComponent<ProtectCameraFromWallClip>();
        var camera = Make();
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.transform.parent = rig.transform;
        return rig;
    }

    protected static void Enter(Component script, Collider other)
    {
        // Uses the script's own collider, or adds a BoxCollider when it has none.
        Engine.Trigger(script.GetComponent<Collider>() ?? script.gameObject.AddComponent<BoxCollider>(), other);
    }

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        // Sum of the absolute differences on each axis; for example, (1,0,0) against
        // (1.004,0.003,0) gives 0.007, which passes.
        float off = Math.Abs(expected.x - actual.x) + Math.Abs(expected.y - actual.y) + Math.Abs(expected.z - actual.z);
        Assert.True(off < 0.01f, $"expected {expected}, got {actual}");
    }

    protected static void OnSlots(Transform load, Transform[] slots)
    {
        // Child i must lie on slot i, so slots needs at least as many entries as the load has
        // children.
        for (int i = 0; i < load.childCount; i++)
        {
            Near(slots[i].position, load.GetChild(i).position);
        }
    }
}
