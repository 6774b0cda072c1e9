/*
 * Tracks objects through weak references, so tracking doesn't keep them alive, and reports how
 * many of each type survive forced garbage collection. Add and GetReport share one list under a
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace BradeNor.Debug.MemoryReport;

public static class MemoryUtil
{
    private static readonly List<WeakReference> _weakRefs = [];
    private static readonly Lock _lock = new();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Add(object obj)
    {
        lock (_lock)
        {
            try
            {
                _weakRefs.Add(new WeakReference(obj));
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[MemoryUtil] Add failed: {ex.Message}");
            }
        }
    }

    /// <summary>
    /// Collects, then counts per type the tracked objects still alive.
    /// </summary>
    public static List<MemoryItem> GetReport()
    {
        CollectGC();
        lock (_lock)
        {
            // Dead references are grouped under "(collected)" and flagged as not alive. For
            // example, three tracked objects of one type with one of them collected give that type
            // a count of 2 and "(collected)" a count of 1.
            return [.. _weakRefs.GroupBy(r => r.Target?.GetType().Name ?? "(collected)")
                .Select(g => new MemoryItem(g.Key, g.Count(), g.Key != "(collected)"))];
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void CollectGC()
    {
        // The second collection reclaims objects whose finalizers have just run, so they aren't
        // counted as alive.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
    }
}
