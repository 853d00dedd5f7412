/*
 * Drives flights through typed input. Touches placed a set pixel distance from a stick's centre
 * give stick values, frames advance the game, and the assertions read the helicopter's transform,
 * its script's fields through dynamic, the static stick fields, Time and PlayerPrefs. The x given
 * to Play.Fly picks the helicopter by the third of the screen the pointer is over.
 */
using UnityEngine;
using Xunit;

// In mode 2, the default, the left stick's Y is the throttle and the right stick's X the roll.
// At 1024 x 768 the left stick's centre is (213.33, 204.8), the right's (810.67, 204.8), and 128 px is 100.
public class FlightTests
{
    /// <summary>
    /// The left stick is touched 128 px above its centre (204.8 + 128 = 332.8), so in mode 2 the
    /// throttle is 100.
    /// </summary>
    const string fullThrottle = "touch moved 213.33 332.8";

    [Theory]
    [InlineData(170, "apache")]
    [InlineData(510, "iroquois")]
    [InlineData(850, "blackhawk")]
    public void FullThrottleLiftsOffTheRollStickTiltsOnceMovingAndLandingClearsFlying(int x, string name)
    {
        Play.Fly(x);
        Transform heli = Play.Obj(name).transform;
        dynamic script = Play.Obj(name).GetComponent<MonoBehaviour>();
        // 938.67 is the right stick's centre plus 128, which is full roll. With no throttle on the
        // ground, the helicopter stays level and unmoved, flying stays false, and the sound
        // already plays.
        Play.Type("touch moved 938.67 204.8", "frames 50");
        Assert.Equal(new Vector3(), heli.position);
        Assert.Equal(new Vector3(), heli.eulerAngles);
        Assert.False(script.flying);
        Assert.True(Play.Get<AudioSource>(name).isPlaying);

        Vector3 rotor = Play.Obj("rotor").transform.eulerAngles;
        // The roll touch ends first, so 50 frames of full throttle alone lift the helicopter above
        // 10 and turn the rotor.
        Play.Type("touch ended 0 0", fullThrottle, "frames 50");
        Assert.True(script.flying);
        Assert.True(heli.position.y > 10);
        Assert.NotEqual(rotor, Play.Obj("rotor").transform.eulerAngles);

        // 76.8 is 128 below the centre, a throttle of -100, and 200 frames bring the helicopter
        // down to exactly 0.
        Play.Type("touch moved 213.33 76.8", "frames 200");
        Assert.False(script.flying);
        Assert.Equal(0, heli.position.y);

        Play.Type("touch moved 213.33 332.8 moved 938.67 204.8", "frames 50");
        // A z angle between 180 and 359.5 is a tilt of at least half a degree to the negative
        // side, read in the range 0 to 360.
        Assert.True(heli.eulerAngles.z > 180 && heli.eulerAngles.z < 359.5);
    }

    [Fact]
    public void PitchIsFoldedToASignedAngle()
    {
        Play.Fly(170);
        Apache heli = Play.Get<Apache>("apache");
        heli.transform.eulerAngles = new Vector3(350, 0, 0);
        Play.Type("frames 1");
        // An x angle of 350 reads as a pitch of 10, and 10 reads as -10: the angle is folded to a
        // signed value with its sign flipped.
        Assert.Equal(10, heli.pitch, 3);
        heli.transform.eulerAngles = new Vector3(10, 0, 0);
        Play.Type("frames 1");
        Assert.Equal(-10, heli.pitch, 3);
    }

    [Fact]
    public void AMovedTouchGivesTheScaledStickValueAndAReleaseRecentresXAndYByMode()
    {
        Play.Fly(510);
        Assert.Equal(-100, DragControlLeft.controlLeftY);
        // A 64 px offset is 50, so the left touch gives (50, 100) and the right touch gives (-50,
        // -50).
        Play.Type("touch moved 277.33 332.8 moved 746.67 140.8");
        Assert.Equal(new[] { 50f, 100f, -50f, -50f }, Sticks(), new Near(0.01f));
        // In mode 2, releasing the left stick zeroes its X but keeps the throttle Y; the
        // stationary right touch keeps its values.
        Play.Type("touch ended 500 700 stationary 746.67 140.8");
        Assert.Equal(new[] { 0f, 100f, -50f, -50f }, Sticks(), new Near(0.01f));
        Play.Type("touch moved 277.33 332.8 ended 900 700");
        Assert.Equal(new[] { 50f, 100f, 0f, 0f }, Sticks(), new Near(0.01f));
        Play.Type("touch ended 500 700");
        Assert.Equal(new[] { 0f, 100f, 0f, 0f }, Sticks(), new Near(0.01f));
        // -179.2 is 204.8 minus 384: the left centre's height measured from the screen centre.
        Assert.Equal(-179.2f, Play.Get<GUITexture>("left knob").pixelInset.y, 3);

        PlayerPrefs.SetInt("ModeNumber", 1);
        // (32, 186) reloads the flight; with mode 1 saved, the throttle's -100 starts on the right
        // stick.
        Play.Type("click 32 186");
        Assert.Equal(-100, DragControlRight.controlRightY);
        Play.Type("touch moved 277.33 332.8 moved 746.67 140.8", "touch ended 500 700 ended 900 700");
        // In mode 1 the roles swap: the left stick clears both values, and the right stick clears
        // only X, keeping Y at -50.
        Assert.Equal(new[] { 0f, 0f, 0f, -50f }, Sticks(), new Near(0.01f));
    }

    static float[] Sticks()
    {
        return new[] { DragControlLeft.controlLeftX, DragControlLeft.controlLeftY, DragControlRight.controlRightX, DragControlRight.controlRightY };
    }

    [Fact]
    public void PauseStopsAndMutesAndUnpausingRestoresTheSavedSpeed()
    {
        Play.Level(0);
        PlayerPrefs.SetInt("PhysicsSpeed", 40);
        // A saved speed of 40 gives a time scale of 40/80 = 0.5; x 170 picks the apache and (512,
        // 80) is Fly.
        Play.Type("mouse 170 500", "click 512 80", fullThrottle, "frames 50");
        Transform heli = Play.Obj("apache").transform;
        Assert.Equal(0.5f, Time.timeScale);

        // (32, 109) is pause: time stops, the sound mutes and the helicopter holds still, and a
        // second click restores the saved 0.5.
        Play.Type("click 32 109");
        Vector3 stopped = heli.position;
        Play.Type("frames 10");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Play.Get<AudioSource>("apache").mute);
        Assert.Equal(stopped, heli.position);

        Play.Type("click 32 109", "frames 1");
        Assert.Equal(0.5f, Time.timeScale);
        Assert.False(Play.Get<AudioSource>("apache").mute);
        Assert.NotEqual(stopped, heli.position);

        // Reloading while paused clears paused.
        Play.Type("click 32 109", "click 32 186", "frames 1");
        Assert.False(ButtonPause.paused);
        Assert.Equal(0.5f, Time.timeScale);
    }

    [Fact]
    public void CamerasSwitchOnATouchsBeginningFollowAtThirtyAndTheChaseCameraNarrowsWithDistance()
    {
        Play.Fly(170);
        Camera follow = Play.Get<Camera>("follow camera"), chase = Play.Get<Camera>("chase camera");
        // Only a touch that begins at (850, 640) switches cameras; a moved touch there, or one
        // that begins elsewhere, does not.
        Play.Type("touch began 850 640");
        Assert.True(chase.enabled && !follow.enabled);
        Play.Type("touch moved 850 640", "touch began 100 700");
        Assert.True(chase.enabled && !follow.enabled);
        Play.Type("touch began 850 640");
        Assert.True(follow.enabled && !chase.enabled);

        Play.Type(fullThrottle, "touch moved 938.67 204.8", "frames 100");
        Vector3 heli = Play.Obj("apache").transform.position, camera = follow.transform.position;
        Vector3 toHeli = heli - camera;
        // The follow camera keeps 30 away across the ground and faces the helicopter, and the
        // shadow lies beneath it at height 0.
        Assert.Equal(30, new Vector3(toHeli.x, 0, toHeli.z).magnitude, 3);
        Assert.Equal(Quaternion.LookRotation(toHeli).eulerAngles, follow.transform.eulerAngles);
        Vector3 shadow = Play.Obj("shadow").transform.position;
        Assert.Equal(new[] { heli.x, 0, heli.z }, new[] { shadow.x, shadow.y, shadow.z });

        Assert.Equal(50, chase.fieldOfView);
        Play.Obj("apache").transform.position = new Vector3(0, 20, 30);
        Play.Type("frames 1");
        // At 32 along z from the chase camera's start (0, 2, -2), the view narrows to 100/32, and
        // it keeps that value 0.5 to the side.
        Assert.Equal(100f / 32, chase.fieldOfView);
        Play.Obj("apache").transform.position = new Vector3(0.5f, 20, -2);
        Play.Type("frames 1");
        Assert.Equal(100f / 32, chase.fieldOfView);
    }

    [Fact]
    public void TheHelpPictureFillsTheScreenAndTouchInfoListsEachTouch()
    {
        Play.Level(0);
        Play.Type("click 636 80", "frames 1");
        Rect picture = Play.Get<GUITexture>("help picture").pixelInset;
        Assert.Equal(new[] { -512f, -384, 1024, 768 }, new[] { picture.x, picture.y, picture.width, picture.height });

        Play.Fly(170);
        Play.Type("touch moved 10 20 began 30.5 40");
        // Each touch gives one "x, y" line; the next frame, with no new touch, the text is empty.
        Assert.Equal("10, 20\n30.5, 40\n", Play.Get<GUIText>("touch info").text);
        Play.Type("frames 1");
        Assert.Equal("", Play.Get<GUIText>("touch info").text);
    }
}
