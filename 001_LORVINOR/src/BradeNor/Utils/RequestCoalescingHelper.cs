using System.Collections.Concurrent;

namespace BradeNor.Utils;

/// <summary>
/// Utility class for request coalescing.
/// Ensures that multiple concurrent requests for the same API resource are coalesced
/// into a single request.
/// </summary>
public static class RequestCoalescingHelper
{
    /// <summary>
    /// Holds each in-flight request by key so later callers can await it. Results are boxed to
    /// object so one dictionary can serve every result type T.
    /// </summary>
    private static readonly ConcurrentDictionary<string, Task<object>> _runningTasks = new ConcurrentDictionary<string, Task<object>>();
    private static readonly SemaphoreSlim _lock = new (1, 1);

    /// <summary>
    /// Executes a request with request coalescing support.
    /// </summary>
    /// <typeparam name="T">Return type of the request</typeparam>
    /// <param name="key">Unique key identifying the request (e.g., "GetUserProfile")</param>
    /// <param name="func">The function that performs the actual request</param>
    /// <returns>The result of the request</returns>
    public static async Task<T> ExecuteWithCoalescingAsync<T>(string key, Func<Task<T>> func)
    {
        // Check if this request is already running
        if (_runningTasks.TryGetValue(key, out var existingTaskObj))
        {
            // A failed shared request is not rethrown; this caller falls through and tries the
            // request itself.
            try
            {
                // Wait for the existing request to complete and return its result
                return (T)await existingTaskObj;
            }
            catch
            {
                // If the existing request failed, we'll execute our own request below
            }
        }

        // Use double-checked locking to prevent concurrent requests
        await _lock.WaitAsync();

        // The outer finally releases the gate even when the request throws, so later callers are
        // not blocked forever.
        try
        {
            // Check again after acquiring the lock
            if (_runningTasks.TryGetValue(key, out existingTaskObj))
            {
                // Re-check under the gate because another caller may have stored a task after the
                // first lookup.
                try
                {
                    return (T)await existingTaskObj;
                }
                catch
                {
                    // If the existing request failed, we'll execute our own request below
                }
            }

            // Create and store the new task
            var task = AsObjectAsync(func());
            // The task is stored before it is awaited so that callers arriving meanwhile can join
            // it. The cast to T fails if two callers use the same key with different result types.
            _runningTasks[key] = task;

            // The entry is removed whether the request succeeds or fails, so the next call after
            // completion always starts a fresh request.
            try
            {
                // Wait for the task to complete
                var result = await task;
                return (T)result;
            }
            finally
            {
                // Remove the completed task from the dictionary
                _runningTasks.TryRemove(key, out _);
            }
        }
        finally
        {
            // Only one new request runs at a time across all keys, because the gate is shared by
            // every key.
            _lock.Release();
        }

        static async Task<object> AsObjectAsync(Task<T> source) => await source;
    }
}
