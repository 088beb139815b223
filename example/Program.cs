/*
 * Drives a fixed-step frame loop. Level mode and frame count come from the arguments, and a
 * camera, a scrolling road and two pickups are built. Each frame then updates the visible pickups,
 * the scroll and the camera, and prints their state.
 */
using UnityEngine;

// Missing arguments give mode 1 and 3 frames; a non-numeric argument makes int.Parse throw.
PlayerPrefs.SetInt("LevelMode", args.Length > 0 ? int.Parse(args[0]) : 1);
var frames = args.Length > 1 ? int.Parse(args[1]) : 3;
Time.deltaTime = 0.1f;

var camera = new GameObject("Camera").AddComponent<CarCamAround>();
camera.target = new GameObject("Car").transform;
var road = new GameObject("Road");
var material = road.AddComponent<Renderer>().material;
var scroll = road.AddComponent<SetScrollSpeed>();
scroll.speed = 2;
Rotate[] pickups = [Pickup("FreezeAll"), Pickup("Watch")];

foreach (var pickup in pickups)
    pickup.Start();
for (var frame = 1; frame <= frames; frame++)
{
    // Visibility is checked again each frame, so a pickup whose parent is inactive is skipped.
    foreach (var pickup in pickups.Where(Shown))
        pickup.Update();
    scroll.Update();
    camera.LateUpdate();
    Console.WriteLine($"frame {frame}: camera at {camera.transform.position} facing {camera.transform.eulerAngles}, _EnvTimer {material.GetFloat("_EnvTimer"):F2}");
}
foreach (var pickup in pickups)
    Console.WriteLine($"{pickup.gameObject.name}: {(Shown(pickup) ? pickup.transform.eulerAngles : "hidden")}");

static bool Shown(Rotate pickup) => pickup.transform.parent.gameObject.activeSelf;

static Rotate Pickup(string name)
{
    var pickup = new GameObject(name).AddComponent<Rotate>();
    pickup.speed = new(0, 90, 0);
    pickup.transform.parent = new GameObject("Parent").transform;
    return pickup;
}
