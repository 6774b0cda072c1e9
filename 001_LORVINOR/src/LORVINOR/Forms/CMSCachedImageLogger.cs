/*
 * Records per-image download timings and image details for cached images, but only when the server
 * reports a production environment. DownloadStartedHandler creates one ImageLogMetrics per URL in
 * the shared static _metricsLog and starts its stopwatch. SuccessHandler later finds the entry by
 * the success event's logging tag, stops the stopwatch and fills in size, resolution, time and
 * file path. Every read and write of the dictionary goes through one static lock, so overlapping
 * handler calls can't interleave their updates.
 */
namespace LORVINOR.Forms;

using System.Diagnostics;
using System.Drawing;
using FFImageLoading.Maui;
using static FFImageLoading.Maui.CachedImageEvents;
using LORVINOR.Services;
using SuccessEventArgs = FFImageLoading.Maui.CachedImageEvents.SuccessEventArgs;

public partial class CMSCachedImageLogger : ICMSCachedImageLogger
{
    /// <summary>
    /// Static, so every logger instance shares this one lock, matching the static dictionary it
    /// guards.
    /// </summary>
    private static readonly Lock _lockObject = new();

    /// <summary>
    /// Shared by all instances and created on the first download start in production. It is null
    /// until then, which SuccessHandler checks for.
    /// </summary>
    public static Dictionary<string, ImageLogMetrics> _metricsLog;
    /// <summary>
    /// Evaluated once per instance on first use, so later changes to the server setting are not
    /// seen by this logger.
    /// </summary>
    private readonly Lazy<bool> _isProdEnv = new(() => Infrastructure.Server.IsProduction);

    private bool IsProdEnvironment => _isProdEnv.Value;

    public void DownloadStartedHandler(DownloadStartedArgs downloadStartedArgs)
    {
        if (!this.IsProdEnvironment) return;

        var url = this.ExtractOriginalUrlFromNuke(downloadStartedArgs.LoggingTag, 0);
        // Prefers the tag set on this wrapper and falls back to the one on the underlying event
        // arguments.
        var loggingTag = downloadStartedArgs.LoggingTag ?? downloadStartedArgs.Args.LoggingTag;

        lock (_lockObject)
        {
            CMSCachedImageLogger._metricsLog ??= [];

            // A repeated start for the same URL leaves the existing entry and its running
            // stopwatch untouched, so the time is measured from the first start.
            if (!CMSCachedImageLogger._metricsLog.TryGetValue(url, out var imageLogMetrics))
            {
                imageLogMetrics = new() { Url = url, Tag = loggingTag }; // Set it once

                imageLogMetrics.Start(); // Start the stopwatch as soon as download begins
                CMSCachedImageLogger._metricsLog.Add(url, imageLogMetrics);
            }
        }
    }
    public async void SuccessHandler(SuccessEventArgs args)
    {
        if (!this.IsProdEnvironment) return;

        ImageLogMetrics imageLogMetrics;

        lock (_lockObject)
        {
            // Nothing is recorded when no start was seen under this tag. The stopwatch is stopped
            // inside the lock, which fixes the elapsed time before the slower work below.
            if (CMSCachedImageLogger._metricsLog is null || !CMSCachedImageLogger._metricsLog.TryGetValue(args.LoggingTag, out imageLogMetrics))
                return;
            else
                imageLogMetrics.Stop();
        }

        // These fields are set outside the lock because a lock block cannot contain the await for
        // the file path.
        imageLogMetrics.Size = this.GetByteCount(args.ImageWrapper);
        imageLogMetrics.Width = args.ImageWrapper.Width;
        imageLogMetrics.Height = args.ImageWrapper.Height;
        imageLogMetrics.DownloadTime = imageLogMetrics.ElapsedMilliseconds;
        imageLogMetrics.Path = await args.ImageWrapper.GetFilePathAsync();

        lock (_lockObject)
        {
            // The indexer adds the entry under the tag if it is no longer present, and otherwise
            // replaces it.
            CMSCachedImageLogger._metricsLog[args.LoggingTag] = imageLogMetrics;
        }
    }
}

public partial class ImageLogMetrics
{
    /// <summary>
    /// Comma-separated column headings ending in a newline. The properties below are write-only, so
    /// the stored values are read only inside this class.
    /// </summary>
    public const string HEADER = "Image,Size (KB),Resolution,Download Time (ms),Tag,Url,\n";
    private readonly Stopwatch _stopwatch;
    private string _name;
    private long _size;
    private string _path;
    private long _downloadTime;
    private int _width;
    private int _height;
    private string _url;
    private string _tag;

    public ImageLogMetrics() => this._stopwatch = new Stopwatch();

    public void Start() => this._stopwatch.Start();

    public void Stop() => this._stopwatch.Stop();

    /// <summary>
    /// Reads the live stopwatch. After Stop it holds the total measured time.
    /// </summary>
    public long ElapsedMilliseconds => this._stopwatch.ElapsedMilliseconds;

    public string Name { set => this._name = value; }
    public long Size { set => this._size = value; }
    public string Path { set => this._path = value; }
    public long DownloadTime { set => this._downloadTime = value; }
    public int Width { set => this._width = value; }
    public int Height { set => this._height = value; }
    public string Url { set => this._url = value; }
    public string Tag { set => this._tag = value; }
}

/// <summary>
/// Pairs the download-start event arguments with a separate logging tag, which
/// DownloadStartedHandler prefers over the event's own tag.
/// </summary>
public class DownloadStartedArgs
{
    DownloadStartedEventArgs _args;
    string _loggingTag;

    public DownloadStartedEventArgs Args
    {
        get => this._args;
        set => this._args = value;
    }

    public string LoggingTag
    {
        get => this._loggingTag;
        set => this._loggingTag = value;
    }
}
