/*
 * Sets the static iterate flag true for one frame about every 0.2 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class Timer : MonoBehaviour
{
    public float executeTime;

    public float period;

    [NonSerialized]
    public static bool iterate;

    public void Start()
    {
        period = 0.2f;
    }

    public void Update()
    {
        if (Time.time > executeTime)
        {
            iterate = true;
            // Stepping by period rather than resetting to Time.time makes it fire on consecutive
            // frames after a long frame.
            executeTime += period;
        }
        else
        {
            iterate = false;
        }
    }
}
