/*
 * Opens a settings page from the menu, clicks or holds its minus and plus buttons, and checks the
 * saved PlayerPrefs, readouts and outline insets. It then flies the apache through FlyNext to see
 * the saved values applied, with Near comparing float arrays within a tolerance.
 */
using UnityEngine;
using Xunit;

public class SettingsTests
{
    // The menu's defaults, then Settings and the settings button at height y.
    static void Open(int y)
    {
        Play.Level(0);
        Play.Type("click 388 80", "click 512 " + y);
    }

    // Back, Close (where the pointer chooses the apache), Fly: the next flight.
    static Apache FlyNext()
    {
        Play.Type("click 944 68", "click 32 262", "click 512 80");
        return Play.Get<Apache>("apache");
    }

    [Fact]
    public void SensitivityClicksStepTheirValueShowItAndSetTheNextFlight()
    {
        Open(544);
        // Starting from 50, roll goes plus twice and minus once, pitch minus twice and plus once,
        // and yaw plus three times and minus once, giving 51, 49 and 52.
        Play.Type("click 712 524", "click 712 524", "click 312 524");
        Play.Type("click 312 424", "click 312 424", "click 712 424");
        Play.Type("click 712 324", "click 712 324", "click 712 324", "click 312 324");
        Assert.Equal(new[] { 51, 49, 52 }, Play.Prefs("Roll", "Pitch", "Yaw"));
        Assert.Equal("51", Play.Get<GUIText>("roll readout").text);
        Assert.Equal("49", Play.Get<GUIText>("pitch readout").text);
        Assert.Equal("52", Play.Get<GUIText>("yaw readout").text);

        Apache heli = FlyNext();
        Play.Type("frames 1");
        // Each sensitivity reaches the flight as the saved value over 50, so 51 gives 1.02.
        Assert.Equal(new[] { 51 / 50f, 49 / 50f, 52 / 50f }, new[] { heli.rollSens, heli.pitchSens, heli.yawSens });
    }

    [Fact]
    public void HoldingRepeatsAfterHalfASecondAtTheTimersRateAndStopsAtTheBounds()
    {
        Open(544);
        // A press steps once and 24 frames still show 51; the next 50 frames add five repeats,
        // reaching 56, and release stops them.
        Play.Type("frames 3", "down 712 524", "frames 24");
        Assert.Equal(51, PlayerPrefs.GetInt("Roll"));
        Play.Type("frames 50");
        Assert.Equal(56, PlayerPrefs.GetInt("Roll"));
        Play.Type("up", "frames 20");
        Assert.Equal(56, PlayerPrefs.GetInt("Roll"));

        PlayerPrefs.SetInt("Roll", 98);
        Play.Type("down 712 524", "frames 100", "up");
        // Held from 98 the value stops at 100, and a click there leaves it at 100; from 2 it goes
        // down and stops at 0.
        Assert.Equal(100, PlayerPrefs.GetInt("Roll"));
        Play.Type("click 712 524");
        Assert.Equal(100, PlayerPrefs.GetInt("Roll"));
        PlayerPrefs.SetInt("Roll", 2);
        Play.Type("down 312 524", "frames 100", "up", "click 312 524");
        Assert.Equal(0, PlayerPrefs.GetInt("Roll"));
    }

    [Fact]
    public void PhysicsSpeedStepsShowsAndScalesTheNextFlightsTime()
    {
        Open(344);
        // +2, -1 and +1 from 80 give 82, and the next flight runs at 82/80.
        Play.Type("click 712 424", "click 712 424", "click 312 424", "click 712 424");
        Assert.Equal(82, PlayerPrefs.GetInt("PhysicsSpeed"));
        Assert.Equal("82", Play.Get<GUIText>("speed readout").text);
        FlyNext();
        Play.Type("frames 1");
        Assert.Equal(82 / 80f, Time.timeScale);
    }

    [Fact]
    public void PhysicsSpeedStopsAtTheBoundsAndTheMenuMendsAZeroSpeed()
    {
        Open(344);
        PlayerPrefs.SetInt("PhysicsSpeed", 98);
        Play.Type("down 712 424", "frames 100", "up", "click 712 424");
        Assert.Equal(100, PlayerPrefs.GetInt("PhysicsSpeed"));
        PlayerPrefs.SetInt("PhysicsSpeed", 2);
        Play.Type("down 312 424", "frames 100", "up", "click 312 424");
        // The speed can be set to 0 here; the menu mends it to 80, so time then runs at 1.
        Assert.Equal(0, PlayerPrefs.GetInt("PhysicsSpeed"));
        FlyNext();
        Play.Type("frames 1");
        Assert.Equal(80, PlayerPrefs.GetInt("PhysicsSpeed"));
        Assert.Equal(1, Time.timeScale);
    }

    [Theory]
    [InlineData(312, 1, -278, "desert", 20.5f, 216.2f, 328.13f, 0.8f)]
    [InlineData(512, 2, -78, "midday", 55.37f, 289.0483f, 287.0984f, 0.7f)]
    [InlineData(712, 3, 122, "no sun", 66.06f, 180f, 180f, 0.5f)]
    public void ALightButtonMovesTheOutlineAndSetsTheNextFlightsSkySunAndLight(int x, int light, float outlineX, string sky, float ax, float ay, float az, float intensity)
    {
        Open(444);
        Play.Type("frames 1");
        // Light 1 starts chosen: the outline sits 3 px left of its button, -275 - 3 = -278, and
        // -78 and 122 follow the same rule.
        Assert.Equal(-278, Play.Get<GUITexture>("outline").pixelInset.x);
        // y 459 lies in the light row, 384 to 534, and x 312, 512 and 712 hit lights 1, 2 and 3.
        Play.Type("click " + x + " 459");
        Assert.Equal(light, PlayerPrefs.GetInt("LightNumber"));
        Assert.Equal(outlineX, Play.Get<GUITexture>("outline").pixelInset.x);

        FlyNext();
        Play.Type("frames 1");
        Transform sun = Play.Obj("sun").transform;
        Assert.Equal(sky, RenderSettings.skybox.name);
        Assert.Equal(new[] { ax, ay, az }, new[] { sun.eulerAngles.x, sun.eulerAngles.y, sun.eulerAngles.z }, new Near(0.01f));
        Assert.Equal(intensity, sun.light.intensity);
    }

    [Theory]
    [InlineData(412, 1, -178, 810)]
    [InlineData(623, 2, 33, 213)]
    public void AModeButtonMovesTheOutlineAndPutsTheNextFlightsThrottleOnItsStick(int x, int mode, float outlineX, int throttleStickX)
    {
        Open(244);
        // The mode buttons span x 337 to 487 and 548 to 698; the outline again sits 3 px left of
        // the chosen button.
        Play.Type("click " + x + " 459");
        Assert.Equal(mode, PlayerPrefs.GetInt("ModeNumber"));
        Assert.Equal(outlineX, Play.Get<GUITexture>("outline mode").pixelInset.x);

        Apache heli = FlyNext();
        // 1024 minus the throttle stick's x lands on the other stick, so the same upward touch
        // there leaves the throttle below 1.
        Play.Type("touch moved " + (1024 - throttleStickX) + " 333", "frames 1");
        Assert.True(heli.throttle < 1);
        Play.Type("touch moved " + throttleStickX + " 333", "frames 1");
        Assert.Equal(100, heli.throttle, 0);
    }
}

/// <summary>
/// Compares floats within a fixed tolerance for Assert.Equal on float arrays.
/// </summary>
class Near : System.Collections.Generic.IEqualityComparer<float>
{
    readonly float tolerance;

    public Near(float tolerance)
    {
        this.tolerance = tolerance;
    }

    public bool Equals(float a, float b)
    {
        return System.Math.Abs(a - b) <= tolerance;
    }

    public int GetHashCode(float f)
    {
        // Every float gets the same hash, so equality is decided by Equals alone and values within
        // tolerance still match.
        return 0;
    }
}
