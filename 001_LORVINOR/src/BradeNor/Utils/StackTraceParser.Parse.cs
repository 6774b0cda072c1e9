using System.Text.RegularExpressions;

namespace BradeNor.Utils;

internal static partial class StackTraceParser
{
    static readonly Regex _location = new(@" in (?<file>.+):line (?<line>\d+)\s*$", RegexOptions.Compiled);

    /// <summary>
    /// One frame per line that names a method: its class and method (split at the last dot) and,
    /// when the line has them, its file and line number.
    /// </summary>
    static IEnumerable<StackFrame> Parse(string stackTrace)
    {
        foreach (var line in stackTrace.Split('\n'))
        {
            var match = _regex.Match(line);
            if (!match.Success)
                continue;

            var symbol = match.Groups["symbol"].Value;
            var dot = symbol.LastIndexOf('.');
            var location = _location.Match(line);
            yield return new StackFrame(
                dot < 0 ? string.Empty : symbol[..dot],
                symbol[(dot + 1)..],
                location.Success ? location.Groups["file"].Value : null,
                location.Success ? int.Parse(location.Groups["line"].Value) : 0);
        }
    }
}
