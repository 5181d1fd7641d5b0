using System;
using UnityEngine;
using UnityEngine.UI;

var level = new GameObject("Level7").AddComponent<Level7>();
level.screen = new GameObject("Screen").AddComponent<Image>();
level.progress = new GameObject("Progress").AddComponent<Text>();
level.steps = new[] { new GameObject("Truck"), new GameObject("Next step") };
level.steps[1].SetActive(false);

var bed = new GameObject("Truck bed");
var bedTrigger = bed.AddComponent<BoxCollider>();
var truck = bed.AddComponent<box>();
truck.s = "Bricks";
truck.brick = Place("Load spot", 0, 1, 0);
truck.arm = Place("Arm", 0, 2, -2);
truck.pos = new[] { Place("pos 1", -1, 1, 0), Place("pos 2", 1, 1, 0) };
truck.pos2 = new[] { Place("pos2 1", -1, 2, 0), Place("pos2 2", 1, 2, 0) };

var hook = new GameObject("Hook");
var hookCollider = hook.AddComponent<BoxCollider>();
hook.AddComponent<AttachOnCollision_QR2>();
Engine.Run(0.1f);

for (int n = 1; n <= 2; n++)
{
    var load = new GameObject("Load " + n) { tag = "Bricks" };
    load.transform.position = new Vector3(10, 0, 0);
    load.AddComponent<Rigidbody>();
    var loadCollider = load.AddComponent<BoxCollider>();
    for (int i = 1; i <= 2; i++)
    {
        Place($"Brick {n}.{i}", 10, 0, i).parent = load.transform;
    }

    hook.transform.position = load.transform.position;
    Engine.Collide(hookCollider, loadCollider);
    Console.WriteLine($"{load.name} carried: {AttachOnCollision_QR2.Picked}");
    hook.transform.position = new Vector3(0, 3, 0);
    Engine.Trigger(bedTrigger, loadCollider);
    Engine.Run(3);

    for (int i = 0; i < 2; i++)
    {
        var brick = load.transform.GetChild(i);
        Console.WriteLine($"  {brick.gameObject.name} stands at {brick.position}");
    }
    Console.WriteLine($"  Level 7: {level.progress.text}, {(level.steps[1].activeSelf ? "next step" : "truck")} shown");
}

static Transform Place(string name, float x, float y, float z)
{
    var transform = new GameObject(name).transform;
    transform.position = new Vector3(x, y, z);
    return transform;
}
