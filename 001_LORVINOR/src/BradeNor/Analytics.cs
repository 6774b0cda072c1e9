using Serilog;

namespace BradeNor;

/// <summary>
/// The app's error tracking for pages and links: each event goes to the app's log.
/// </summary>
public static class Analytics
{
    public static void TrackWrongLink(string pageName, string rawData, string action, string actionName, string actionDomain,
        bool isPFLink, string methodName, string className) =>
        Log.Warning("Wrong link on {Page}: {RawData} (action {Action}, name {ActionName}, domain {ActionDomain}, own link {IsPFLink}) in {Class}.{Method}",
            pageName, rawData, action, actionName, actionDomain, isPFLink, Path.GetFileNameWithoutExtension(className), methodName);

    public static void TrackPageError(Exception exception, string pageName, string commandName) =>
        Log.Error(exception, "Error on {Page} running {Command}", pageName, commandName);
}
