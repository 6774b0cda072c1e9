namespace LORVINOR.Forms;

using FFImageLoading.Maui;

/// <summary>
/// The image metrics as a CSV table, and what they are worked out from.
/// </summary>
public partial class CMSCachedImageLogger
{
    /// <summary>
    /// The metrics of every image logged so far: the header, then one row an image.
    /// </summary>
    public string LogMetrics()
    {
        lock (_lockObject)
        {
            return ImageLogMetrics.HEADER + string.Concat((_metricsLog ?? []).Values.Select(metrics => metrics.ToCsvRow()));
        }
    }

    /// <summary>
    /// The image URL of a Nuke logging tag: the tag's space-separated part at the index, else the whole tag.
    /// </summary>
    private string ExtractOriginalUrlFromNuke(string loggingTag, int index)
    {
        var parts = (loggingTag ?? string.Empty).Split(' ', StringSplitOptions.RemoveEmptyEntries);
        return index < parts.Length ? parts[index] : loggingTag ?? string.Empty;
    }

    /// <summary>
    /// The bytes of the decoded image, four a pixel.
    /// </summary>
    private long GetByteCount(ImageInformation image) => (long)image.Width * image.Height * 4;
}

public partial class ImageLogMetrics
{
    public string ToCsvRow() =>
        $"{_name},{_size / 1024},{_width}x{_height},{_downloadTime},{_tag},{_url},\n";
}
