using UnityEngine;

/// <summary>
/// Measures elapsed time with realtimeSinceStartup, so pausing or scaling game time does not affect
/// it.
/// </summary>
public class TimerHelper
{
    public float time;

    public TimerHelper()
    {
        Reset();
    }

    public void Reset()
    {
        time = Time.realtimeSinceStartup;
    }

    public static TimerHelper Create()
    {
        return new TimerHelper();
    }

    /// <summary>
    /// Get the time since last reset in milliseconds
    /// </summary>
    public float GetMillisecs()
    {
        // Example: a stored time of 2.5 and a current time of 2.75 give 250 ms.
        return (Time.realtimeSinceStartup - time) * 1000f;
    }

    /// <summary>
    /// Get the time since last reset in seconds
    /// </summary>
    public float Get()
    {
        return Time.realtimeSinceStartup - time;
    }
}
