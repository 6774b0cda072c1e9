using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace LORVINOR.Tests;

/// <summary>
/// Starts the backend stand-in on a free port, then runs the app against it as a person would: each
/// run is one start of the app, fed screen commands on standard input, and answers what it printed.
/// The app's data folder (IOS_HOST_DATA) lasts across runs, as a device's does between starts.
/// </summary>
public sealed class AppRun : IDisposable
{
    static readonly DirectoryInfo Output = new(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
    static readonly string Root = Output.Parent!.Parent!.Parent!.Parent!.Parent!.FullName;
    static readonly string Configuration = Output.Parent!.Name;
    readonly Process _backend;

    public AppRun()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        BackendUri = new Uri($"http://127.0.0.1:{port}/");
        Http = new HttpClient { BaseAddress = BackendUri };
        _backend = Start(Path.Combine(Root, "stubs", "Backend"), "Backend.dll", $"--urls {BackendUri}", null);
        _backend.BeginOutputReadLine();
        _backend.BeginErrorReadLine();
        for (var i = 0; ; i++)
        {
            try
            {
                Http.GetStringAsync("/").GetAwaiter().GetResult();
                break;
            }
            catch (HttpRequestException) when (i < 100 && !_backend.HasExited)
            {
                Thread.Sleep(100);
            }
        }
    }

    public Uri BackendUri { get; }

    /// <summary>A client of the backend, for what the member does outside the app (such as opening an emailed link).</summary>
    public HttpClient Http { get; }

    public string DataFolder { get; } = Directory.CreateTempSubdirectory("lorvinor-app-").FullName;

    /// <summary>
    /// Settings of the host stand-in for the next runs (such as IOS_HOST_LOCATION_AUTH). The device has
    /// notifications allowed, so the app does not offer them after sign-in.
    /// </summary>
    public Dictionary<string, string> Environment { get; } = new() { ["IOS_HOST_NOTIFICATIONS"] = "authorized" };

    /// <summary>What the app logged so far, in its data folder.</summary>
    public string Log => string.Concat(Directory.EnumerateFiles(Path.Combine(DataFolder, "Library", "logs")).Order().Select(File.ReadAllText));

    /// <summary>The exit code of the last run.</summary>
    public int ExitCode { get; private set; }

    /// <summary>Starts the app, feeds it the commands, and answers everything it printed once it quit.</summary>
    public string Run(params string[] commands)
    {
        using var app = Start(Path.Combine(Root, "001_LORVINOR"), "LORVINOR.dll", string.Empty, new(Environment)
        {
            ["LORVINOR_ApiServerBaseUri"] = BackendUri.ToString(),
            ["IOS_HOST_DATA"] = DataFolder,
        });
        var output = app.StandardOutput.ReadToEndAsync();
        var errors = app.StandardError.ReadToEndAsync();
        foreach (var command in commands)
            app.StandardInput.WriteLine(command);
        app.StandardInput.Close();
        if (!app.WaitForExit(TimeSpan.FromMinutes(2)))
        {
            app.Kill(entireProcessTree: true);
            throw new TimeoutException($"The app did not quit:\n{output.Result}\n{errors.Result}");
        }
        ExitCode = app.ExitCode;
        return output.Result + errors.Result;
    }

    /// <summary>The last page the screen printed: its "== Type: Title" line and what it showed.</summary>
    public static string LastPage(string output) => output[output.LastIndexOf("\n== ", StringComparison.Ordinal)..];

    static Process Start(string projectFolder, string dll, string arguments, Dictionary<string, string> environment)
    {
        var folder = Path.Combine(projectFolder, "bin", Configuration, "net10.0");
        var info = new ProcessStartInfo("dotnet", $"\"{Path.Combine(folder, dll)}\" {arguments}")
        {
            WorkingDirectory = folder,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        foreach (var (key, value) in environment ?? new())
            info.Environment[key] = value;
        return Process.Start(info)!;
    }

    public void Dispose()
    {
        _backend.Kill(entireProcessTree: true);
        _backend.Dispose();
        Http.Dispose();
        Directory.Delete(DataFolder, recursive: true);
    }
}
