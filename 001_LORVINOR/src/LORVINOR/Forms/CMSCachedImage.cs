/*
 * Cached image control that, when ResizeAccordingScale is on, reacts to each layout pass by
 * computing a screen-fitted size and writing it into the image library's shared default
 * configuration before reloading. OnSizeAllocated passes the allocated size to
 * ChangeImageSizeToFitScreen, which hops to the dispatcher to read the display size and apply the
 * resize. Only the constructor taking a logger and image service registers the vector stream
 * handler, attaches the download and success handlers and initializes the image service; the
 * parameterless one does none of that and keeps the logger null. Most wrapper properties are
 * write-only passthroughs to base bindable properties.
 */
using System.ComponentModel;
using FFImageLoading;
using FFImageLoading.Maui;
using BradeNor;
using BradeNor.Logging;

namespace LORVINOR.Forms;

public partial class CMSCachedImage : CachedImage
{
    /// <summary>
    /// Replaced by a fresh source on every resize pass; its token is what the pending reload
    /// receives.
    /// </summary>
    private CancellationTokenSource _changeImageSizeToFitScreenCancellationTokenSource;
    // We need a logget defined at this level so we can add it the global ImageService at MauiProgram
    private readonly ICMSCachedImageLogger _logger;

    // Custom Control Properties
    public static readonly BindableProperty ResizeAccordingScaleProperty = BindableProperty.Create(nameof(ResizeAccordingScale), typeof(bool), typeof(CMSCachedImage), false,
        propertyChanged: ResizeAccordingScalePropertyChanged);

    /// <summary>
    /// Re-raises PropertyChanged under the CLR property name so bindings watching
    /// ResizeAccordingScale are notified.
    /// </summary>
    private static void ResizeAccordingScalePropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        ((CMSCachedImage) bindable).OnPropertyChanged(nameof(ResizeAccordingScale));
    }

    public bool ResizeAccordingScale
    {
        get => (bool) GetValue(ResizeAccordingScaleProperty);
        set=> SetValue(ResizeAccordingScaleProperty, value);
    }

    public static readonly BindableProperty LoggingTagProperty = BindableProperty.Create(nameof(LoggingTag), typeof(string), typeof(CMSCachedImage));

    // This way we can modify the tag used by the vector image selector controls
    public string LoggingTag
    {
        set=> SetValue(LoggingTagProperty, value);
    }

    #region Base Control Properties

    /// <summary>
    /// The library's converter lets XAML strings become its ImageSource type; the new keyword hides
    /// the base Source with a set-only version.
    /// </summary>
    [TypeConverter(typeof(FFImageLoading.Maui.ImageSourceConverter))]
    public new ImageSource Source
    {
        set=> SetValue(SourceProperty, value);
    }

    // BaseSource is useful because we can set the "original" image source to know which source we have to use to delete the cached image
    public ImageSource BaseSource
    {
        set=> SetValue(BaseSourceProperty, value);
    }

    public bool OptimizationIsEnabled
    {
        set=> SetValue(OptimizationIsEnabledProperty, value);
    }

    public new FitMode FitMode
    {
        set=> SetValue(FitModeProperty, value);
    }

    public bool Png8BitColor
    {
        set=> SetValue(Png8BitColorProperty, value);
    }

    public bool ConvertToJpg
    {
        set=> SetValue(ConvertToJpgProperty, value);
    }

    public bool LoggingIsEnabled
    {
        set=> SetValue(LoggingIsEnabledProperty, value);
    }

    #endregion

    public CMSCachedImage()
    {
        // When no logger is provided, we set to null since we don't want logging service
        _logger = null;
    }

    public CMSCachedImage(ICMSCachedImageLogger logger, ICMSImageService imageService)
    {
        _logger = logger;
        // Specific library to load vector images
        ImageLoaderTask.AddHandler<SourceStreamHandler>();
        this.DownloadStarted += DownloadStartedHandler;
        this.Success += SuccessHandler;
        imageService.Initialize();
    }

    private void DownloadStartedHandler(CachedImageEvents.DownloadStartedEventArgs args)
    {

    }

    private void SuccessHandler(CachedImageEvents.SuccessEventArgs args)
    {
    }

    /// <summary>
    /// A height or width of zero skips the resize entirely, so no ratio calculation runs for an
    /// unallocated view.
    /// </summary>
    private void ChangeImageSizeToFitScreen(int currentHeight, int currentWidth)
    {
        if (currentHeight == 0 || currentWidth == 0)
        {
            return;
        }

        // Screen has to be on UI thread
        DownloadCache = Global.DownloadCacheType.Default;
        _changeImageSizeToFitScreenCancellationTokenSource = new CancellationTokenSource();
        Microsoft.Maui.Dispatching.Dispatcher.GetForCurrentThread().Dispatch(() =>
        {
            var screenWidth = PFScreen.MainDisplay.Width;
            var screenHeight = PFScreen.MainDisplay.Height;
            var (resizeWidth, resizeHeight) = ScaleRatiosCalculator.CalculateImageSizeKeepingRatio(currentWidth, currentHeight, screenWidth, screenHeight);

            // View-size downsampling is turned off so the image is sized by the screen-derived
            // dimensions set next.
            DownsampleToViewSize = false;
            // These are static library-wide defaults, not per-instance settings, so the last
            // control to resize decides the size for every CachedImage relying on the default
            // configuration.
            CachedImage.DefaultConfiguration.ResizeHeight = (int) resizeHeight;
            CachedImage.DefaultConfiguration.ResizeWidth = (int) resizeWidth;
            ImageService.Instance.Config.DownsampleInterpolationMode = global::FFImageLoading.Svg.SKSamplingOptions.High;
            // The reload is started without awaiting, so the dispatched lambda returns at once.
            _ = ReLoadImageAfterResizingIsSet(_changeImageSizeToFitScreenCancellationTokenSource.Token);
        });
    }

    private static void LoggingIsEnabledChangedHandler(BindableObject bindable, object oldValue, object newValue)
    {
        ((CMSCachedImage) bindable).OnPropertyChanged(nameof(LoggingIsEnabled));
    }

    private static void SourceChangedHandler(BindableObject bindable, object oldValue, object newValue)
    {
        ((CMSCachedImage) bindable).OnPropertyChanged(nameof(Source));
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        if (ResizeAccordingScale)
        {
            // Doubles are truncated to int here, so an allocation of 0.6 by 300 becomes 0 by 300
            // and the resize is skipped.
            ChangeImageSizeToFitScreen((int) height, (int) width);
        }
    }
}
