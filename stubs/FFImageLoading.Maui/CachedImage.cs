// Stand-in for FFImageLoading.Maui's CachedImage and SvgCachedImage: plain MAUI images holding their
// source (the stand-in host draws and downloads nothing, so the download events never fire), with
// the loader's settings and the handlers it reads image sources with.
namespace FFImageLoading.Maui;

public class CachedImage : Image
{
    public static readonly BindableProperty DownsampleToViewSizeProperty = BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);

    /// <summary>The settings every cached image starts from.</summary>
    public static CachedImageConfiguration DefaultConfiguration { get; } = new();

    public bool DownsampleToViewSize { get => (bool)GetValue(DownsampleToViewSizeProperty); set => SetValue(DownsampleToViewSizeProperty, value); }

    public event Action<CachedImageEvents.DownloadStartedEventArgs> DownloadStarted;

    public event Action<CachedImageEvents.SuccessEventArgs> Success;
}

public class CachedImageConfiguration
{
    public int ResizeHeight { get; set; }
    public int ResizeWidth { get; set; }
}

public class SvgCachedImage : CachedImage
{
}

/// <summary>An SVG picture as an image source.</summary>
public class SvgImageSource : StreamImageSource
{
}

/// <summary>Reads an image source from XAML text (a file name or URL), as MAUI's converter does.</summary>
public class ImageSourceConverter : System.ComponentModel.TypeConverter
{
    readonly Microsoft.Maui.Controls.ImageSourceConverter _maui = new();

    public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType) => _maui.CanConvertFrom(context, sourceType);

    public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) =>
        _maui.ConvertFrom(context, culture, value);
}

public static class CachedImageEvents
{
    public class DownloadStartedEventArgs(string loggingTag) : EventArgs
    {
        public string LoggingTag { get; } = loggingTag;
    }

    public class SuccessEventArgs(string loggingTag, ImageInformation imageWrapper) : EventArgs
    {
        public string LoggingTag { get; } = loggingTag;
        public ImageInformation ImageWrapper { get; } = imageWrapper;
    }
}

/// <summary>What a loaded image turned out to be: its size and the file it was cached in.</summary>
public class ImageInformation(int width, int height, string filePath)
{
    public int Width { get; } = width;
    public int Height { get; } = height;
    public Task<string> GetFilePathAsync() => Task.FromResult(filePath);
}

/// <summary>
/// The handlers the loader reads image sources with; a handler registered once serves every cached image.
/// </summary>
public static class ImageLoaderTask
{
    static readonly List<Type> s_handlers = [];

    public static IReadOnlyList<Type> Handlers => s_handlers;

    public static void AddHandler<THandler>() where THandler : new()
    {
        lock (s_handlers)
        {
            if (!s_handlers.Contains(typeof(THandler)))
                s_handlers.Add(typeof(THandler));
        }
    }
}

/// <summary>A handler that reads an image from the stream of its source (SVG pictures among them).</summary>
public class SourceStreamHandler
{
    public Task<Stream> GetStreamAsync(StreamImageSource source, CancellationToken cancellationToken) => source.Stream(cancellationToken);
}
