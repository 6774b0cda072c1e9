using Microsoft.Maui.Storage;
using Serilog;

namespace LORVINOR.Forms;

public static partial class MauiProgram
{
    /// <summary>
    /// The services of the built app.
    /// </summary>
    public static IServiceProvider Services => IPlatformApplication.Current?.Services;

    /// <summary>
    /// Writes the app's Serilog log to a daily file in the app's data folder, beside MAUI's own logging.
    /// </summary>
    static void AddSerilogFileLogging(MauiAppBuilder builder)
    {
        Log.Logger = new LoggerConfiguration()
            .MinimumLevel.ControlledBy(Logger.Level)
            .WriteTo.File(Path.Combine(FileSystem.AppDataDirectory, "logs", "app-.log"), rollingInterval: RollingInterval.Day)
            .CreateLogger();

        builder.Logging.AddSerilog(dispose: true);
    }
}
