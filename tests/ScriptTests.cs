/*
 * Runs the camera, pickup and scroll scripts by hand at a 0.1 second step, set in the constructor
 * that xUnit runs again for each test. LevelMode lives in the static PlayerPrefs store, so each
 * pickup case sets its own.
 */
using UnityEngine;
using Xunit;

public class ScriptTests
{
    public ScriptTests() => Time.deltaTime = 0.1f;

    [Fact]
    public void CameraOrbitsItsTargetAndWaitsForOne()
    {
        var camera = new GameObject("Camera").AddComponent<CarCamAround>();
        camera.LateUpdate();
        Assert.Equal(0, camera.rot);
        camera.target = new GameObject("Car").transform;
        camera.LateUpdate();
        Assert.Equal("(3.72, 0.25, -3.35) (2.86, -48.00, 0.00)", $"{camera.transform.position} {camera.transform.eulerAngles}");
    }

    [Theory]
    [InlineData(4, "FreezeAll", false)]
    [InlineData(5, "Watch", false)]
    [InlineData(5, "FreezeAll", true)]
    public void PickupSpinsAndLevelModeHidesIt(int mode, string name, bool shown)
    {
        PlayerPrefs.SetInt("LevelMode", mode);
        var pickup = new GameObject(name).AddComponent<Rotate>();
        pickup.speed = new(0, 90, 0);
        pickup.transform.parent = new GameObject("Parent").transform;
        pickup.Start();
        var start = pickup.transform.eulerAngles.y;
        pickup.Update();
        // Mode 4 hides the FreezeAll parent, and mode 5 hides Watch but leaves FreezeAll shown.
        Assert.Equal(shown, pickup.transform.parent.gameObject.activeSelf);
        Assert.InRange(start, 0, 90);
        // One update at speed 90 and step 0.1 adds 9 degrees to whatever start angle Start chose.
        Assert.Equal(start + 9, pickup.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void ScrollTimerRunsBySpeedAndFlips()
    {
        var road = new GameObject("Road");
        var material = road.AddComponent<Renderer>().material;
        var scroll = road.AddComponent<SetScrollSpeed>();
        scroll.speed = 2;
        scroll.Update();
        scroll.Update();
        scroll.flipDirection = true;
        scroll.Update();
        // Expects 0.2, which is what two forward steps of 2 × 0.1 minus one flipped step would
        // give.
        Assert.Equal(0.2f, material.GetFloat("_EnvTimer"), 3);
    }
}
