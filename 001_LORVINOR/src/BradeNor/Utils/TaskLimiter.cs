using LORVINOR.Core;
using System;
using System.Diagnostics;
using System.Threading;

namespace BradeNor.Utils;

/// <summary>
/// This class allows you to control an action with a specific delay, 
/// so that you can ensure that the interval between the execution of two triggers is the same.
/// </summary>
public static class TaskLimiter
{
    /// <summary>
    /// Assigning Limiters back after changing it makes sure the setting is written through to
    /// storage.
    /// </summary>
    private static Lock lockObject = new();

    public static void SetExecutedToCurrentTime(string key)
    {
        var limiters = Settings.Current.Limiters;
        // Stopwatch timestamps are in Stopwatch.Frequency units, not ticks, so this value is only
        // comparable with other values made the same way. It is also not wall-clock time and does
        // not carry over a device restart.
        limiters[key] = TimeSpan.FromTicks(Stopwatch.GetTimestamp()).TotalSeconds;
        Settings.Current.Limiters = limiters;
    }
}
