/*
 * Covers the menu. Its first frame saves default settings and mends a stored zero mode or speed,
 * the pointer's third of the screen picks the helicopter, and each button's click loads its level,
 * as read from Application.loadedLevel.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void FirstStartSavesTheDefaultsAndMendsAStoredZeroModeOrSpeed()
    {
        Play.Level(0);
        Play.Type("frames 1");
        Assert.Equal(new[] { 50, 50, 50, 80, 2 }, Play.Prefs("Roll", "Pitch", "Yaw", "PhysicsSpeed", "ModeNumber"));

        PlayerPrefs.SetInt("Roll", 70);
        PlayerPrefs.SetInt("PhysicsSpeed", 0);
        PlayerPrefs.SetInt("ModeNumber", 0);
        Engine.Load(0);
        Play.Type("frames 1");
        // The stored Roll of 70 is kept, while the zero speed and mode become 80 and 2 again.
        Assert.Equal(new[] { 70, 50, 50, 80, 2 }, Play.Prefs("Roll", "Pitch", "Yaw", "PhysicsSpeed", "ModeNumber"));
    }

    [Fact]
    public void ThePointerOverAThirdChoosesThatHelicopterSpinningOnlyItUnderItsSpotlight()
    {
        Play.Level(0);
        string[] models = { "apache", "iroquois", "blackhawk" };
        foreach (int choice in new[] { 1, 3, 2 })
        {
            // choice * 340 - 170 is the middle of each third: 170, 850 and 510.
            Play.Type("mouse " + (choice * 340 - 170) + " 500", "frames 1");
            float[] before = System.Array.ConvertAll(models, m => Play.Obj(m).transform.eulerAngles.y);
            Play.Type("frames 1");
            Assert.Equal(choice, MenuIroquois.levelNo);
            for (int i = 0; i < 3; i++)
            {
                // Between two frames only the chosen model turns about y, and only its spotlight
                // has intensity 2.
                Assert.Equal(i + 1 == choice, Play.Obj(models[i]).transform.eulerAngles.y != before[i]);
                Assert.Equal(i + 1 == choice ? 2 : 0, Play.Get<Light>("spotlight " + "amf"[i]).intensity);
            }
        }

        Play.Type("mouse 100 100", "frames 2");
        // With the pointer at (100, 100), the last choice stays.
        Assert.Equal(2, MenuIroquois.levelNo);
        Assert.False(Engine.quit);
        Play.Type("key escape");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void EachButtonOpensItsLevel()
    {
        Play.Fly(900);
        Assert.Equal(3, Application.loadedLevel);
        GameObject flown = Play.Obj("blackhawk");
        // (32, 186) reloads the level: the old blackhawk is destroyed and a new one is built.
        Play.Type("click 32 186");
        Assert.Equal(3, Application.loadedLevel);
        Assert.False(flown);
        Assert.True(Play.Obj("blackhawk"));

        // (32, 262) is close, (636, 80) help and (388, 80) settings; the four settings buttons
        // open levels 6 to 9, and (944, 68), back, returns to level 5.
        Play.Type("click 32 262", "click 636 80");
        Assert.Equal(4, Application.loadedLevel);
        Play.Type("click 32 262", "click 388 80");
        Assert.Equal(5, Application.loadedLevel);
        int level = 6;
        foreach (int y in new[] { 544, 444, 344, 244 })
        {
            Play.Type("click 512 " + y);
            Assert.Equal(level++, Application.loadedLevel);
            Play.Type("click 944 68");
            Assert.Equal(5, Application.loadedLevel);
        }
        Play.Type("click 32 262");
        Assert.Equal(0, Application.loadedLevel);
    }
}
