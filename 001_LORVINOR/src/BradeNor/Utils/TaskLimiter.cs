using LORVINOR.Core;
using System;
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
        // Wall-clock time (UTC), so the stored value still compares after a device restart.
        limiters[key] = TimeSpan.FromTicks(DateTime.UtcNow.Ticks).TotalSeconds;
        Settings.Current.Limiters = limiters;
    }
}
