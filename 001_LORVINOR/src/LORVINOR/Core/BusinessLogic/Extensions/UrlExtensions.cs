namespace LORVINOR.Core.BusinessLogic.Extensions;

public static class UrlExtensions
{
    /// <summary>
    /// The URL with the query parameter added, then the text that follows it.
    /// </summary>
    public static string AppendUrlParam(this string url, string name, string value, string following) =>
        $"{url}{(url.Contains('?') ? '&' : '?')}{name}={Uri.EscapeDataString(value)}{following}";
}
