// Stand-in for Firebase Analytics: logged events, the user id, user properties and default event
// parameters are kept in memory and logged.
using Foundation;
using Serilog;

namespace Firebase.Analytics;

public static class Analytics
{
    static readonly List<(string Name, Dictionary<string, string> Parameters)> s_events = [];
    static readonly Dictionary<string, string> s_userProperties = [];
    static readonly Dictionary<string, string> s_defaultParameters = [];

    public static string UserId { get; private set; }

    /// <summary>The events logged so far, each with its parameters and the default parameters then in force.</summary>
    public static IReadOnlyList<(string Name, Dictionary<string, string> Parameters)> Events
    {
        get { lock (s_events) return s_events.ToList(); }
    }

    public static IReadOnlyDictionary<string, string> UserProperties
    {
        get { lock (s_events) return new Dictionary<string, string>(s_userProperties); }
    }

    /// <summary>
    /// Names and values are kept as given in this stub; Firebase checks event names and parameter
    /// lengths and drops or trims those past its limits.
    /// </summary>
    public static void LogEvent(string name, NSDictionary parameters)
    {
        lock (s_events)
        {
            var all = new Dictionary<string, string>(s_defaultParameters);
            foreach (var (key, value) in Recorded.ToStrings(parameters))
                all[key] = value;
            s_events.Add((name, all));
            Log.Information("Firebase Analytics: event {Name} {@Parameters}", name, all);
        }
    }

    public static void SetUserId(string userId)
    {
        UserId = userId;
        Log.Information("Firebase Analytics: user id {UserId}", userId);
    }

    public static void SetUserProperty(string value, string name)
    {
        lock (s_events)
        {
            if (value is null)
                s_userProperties.Remove(name);
            else
                s_userProperties[name] = value;
        }
        Log.Information("Firebase Analytics: user property {Name} = {Value}", name, value);
    }

    public static void SetDefaultEventParameters(NSDictionary parameters)
    {
        lock (s_events)
        {
            foreach (var (key, value) in Recorded.ToStrings(parameters))
                s_defaultParameters[key] = value;
        }
    }
}
