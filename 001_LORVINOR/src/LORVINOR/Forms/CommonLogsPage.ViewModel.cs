using LORVINOR.Forms.Debug;
using Serilog.Events;

namespace LORVINOR.Forms
{
    public partial class CommonLogsPage
    {
        CommonLogsViewModel ViewModel => (CommonLogsViewModel)BindingContext;
    }
}

namespace LORVINOR.Forms.Debug
{
    /// <summary>
    /// A level of the app's log, to show its lines alone.
    /// </summary>
    public record CommonLogTypeItem(string Name, LogEventLevel Type);

    public partial class CommonLogsViewModel
    {
        string _logs;

        public IReadOnlyList<CommonLogTypeItem> LogTypes { get; } =
            [.. Enum.GetValues<LogEventLevel>().Select(level => new CommonLogTypeItem(level.ToString(), level))];

        /// <summary>
        /// The lines of the app's log files of the level selected, or all of them.
        /// </summary>
        public string Logs
        {
            get => _logs;
            private set => SetProperty(ref _logs, value);
        }

        public void SelectLog(LogEventLevel? type)
        {
            var folder = Path.Combine(FileSystem.AppDataDirectory, "logs");
            var lines = Directory.Exists(folder)
                ? Directory.EnumerateFiles(folder).Order().SelectMany(file => ReadLines(file))
                : [];
            var code = type is { } level ? $"[{LevelCode(level)}]" : null;
            Logs = string.Join(Environment.NewLine, code is null ? lines : lines.Where(line => line.Contains(code)));
        }

        static IEnumerable<string> ReadLines(string file)
        {
            using var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            using var reader = new StreamReader(stream);
            return reader.ReadToEnd().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The level as the file log writes it.
        /// </summary>
        static string LevelCode(LogEventLevel level) => level switch
        {
            LogEventLevel.Verbose => "VRB",
            LogEventLevel.Debug => "DBG",
            LogEventLevel.Information => "INF",
            LogEventLevel.Warning => "WRN",
            LogEventLevel.Error => "ERR",
            _ => "FTL",
        };
    }
}
