using BradeNor;
using FFImageLoading.Maui;

namespace LORVINOR.Forms;

/// <summary>
/// The cached image's bindable properties and its reload after a resize.
/// </summary>
public partial class CMSCachedImage
{
    public static readonly BindableProperty BaseSourceProperty = BindableProperty.Create(nameof(BaseSource), typeof(ImageSource), typeof(CMSCachedImage));
    public static readonly BindableProperty OptimizationIsEnabledProperty = BindableProperty.Create(nameof(OptimizationIsEnabled), typeof(bool), typeof(CMSCachedImage), false);
    public static readonly BindableProperty FitModeProperty = BindableProperty.Create(nameof(FitMode), typeof(FitMode), typeof(CMSCachedImage), FitMode.Max);
    public static readonly BindableProperty Png8BitColorProperty = BindableProperty.Create(nameof(Png8BitColor), typeof(bool), typeof(CMSCachedImage), false);
    public static readonly BindableProperty ConvertToJpgProperty = BindableProperty.Create(nameof(ConvertToJpg), typeof(bool), typeof(CMSCachedImage), false);
    public static readonly BindableProperty LoggingIsEnabledProperty = BindableProperty.Create(nameof(LoggingIsEnabled), typeof(bool), typeof(CMSCachedImage), false,
        propertyChanged: LoggingIsEnabledChangedHandler);

    /// <summary>
    /// Where the image downloaded next is cached.
    /// </summary>
    public Global.DownloadCacheType DownloadCache { get; set; }

    /// <summary>
    /// Loads the image again from its source, at the resize set in the default configuration,
    /// unless a newer resize cancelled it.
    /// </summary>
    private Task ReLoadImageAfterResizingIsSet(CancellationToken cancellationToken)
    {
        if (cancellationToken.IsCancellationRequested)
            return Task.CompletedTask;

        var source = (ImageSource)GetValue(SourceProperty);
        SetValue(SourceProperty, null);
        SetValue(SourceProperty, source);
        return Task.CompletedTask;
    }
}
