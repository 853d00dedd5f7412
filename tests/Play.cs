using System;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts each test as a new game would, on a level the example builds, shows its first frame and plays it by typed input.
static class Play
{
    public static void Level(int n)
    {
        PlayerPrefs.DeleteAll();
        Screen.width = 1024;
        Screen.height = 768;
        Time.time = 0;
        Time.timeScale = 1;
        Input.mousePosition = new Vector3();
        Input.mouseButton = false;
        Engine.quit = false;
        Engine.levelBuilder = Levels.Build;
        Engine.Load(n);
        Engine.Frame();
    }

    // The menu with the pointer over the helicopter at x, then Fly.
    public static void Fly(int x)
    {
        Level(0);
        Type("mouse " + x + " 500", "click 512 80");
    }

    public static void Type(params string[] lines)
    {
        foreach (string line in lines) Program.Run(line);
    }

    public static GameObject Obj(string name)
    {
        return Engine.objects.Find(o => o.name == name);
    }

    public static T Get<T>(string name) where T : Component
    {
        return Obj(name).GetComponent<T>();
    }

    public static int[] Prefs(params string[] keys)
    {
        return Array.ConvertAll(keys, PlayerPrefs.GetInt);
    }
}
