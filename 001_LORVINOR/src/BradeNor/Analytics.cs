using Serilog;

namespace BradeNor;

/// <summary>
/// The app's tracking of events and of errors on pages and links: each goes to the app's log.
/// </summary>
public static partial class Analytics
{
    public static void TrackWrongLink(string pageName, string rawData, string action, string actionName, string actionDomain,
        bool isPFLink, string methodName, string className) =>
        Log.Warning("Wrong link on {Page}: {RawData} (action {Action}, name {ActionName}, domain {ActionDomain}, own link {IsPFLink}) in {Class}.{Method}",
            pageName, rawData, action, actionName, actionDomain, isPFLink, Path.GetFileNameWithoutExtension(className), methodName);

    public static void TrackPageError(Exception exception, string pageName, string commandName) =>
        Log.Error(exception, "Error on {Page} running {Command}", pageName, commandName);

    public static void TrackEvent(string eventName, Dictionary<string, object> properties = null) =>
        Log.Information("Analytics event {Event} {@Properties}", eventName, properties);

    public static void LogEvent(string eventName, params (string Name, object Value)[] parameters) =>
        TrackEvent(eventName, parameters.ToDictionary(p => p.Name, p => p.Value));

    /// <summary>
    /// Counts one more occurrence of what the designator names.
    /// </summary>
    public static void CreateDataPoint(string designator) => TrackEvent(designator);

    public static void LogEvent(string eventName, Exception exception) =>
        Log.Error(exception, "Analytics event {Event}", eventName);

    /// <summary>
    /// The name under which a tracking parameter of the given kind is sent.
    /// </summary>
    public static string CreateTrackingEventParameter(string name, string type) => $"{type}:{name}";
}
