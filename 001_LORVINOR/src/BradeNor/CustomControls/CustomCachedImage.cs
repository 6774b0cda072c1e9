/*
 * An image whose callers set Path while the control works out the shown Source itself. For a web
 * address, once the view has a size and an ICMSImageService can be resolved, the service builds a
 * query from the size, fit mode and format flags, and the image loads that sized address. In every
 * other case Path is shown unchanged. Source is recomputed when Path changes and on each size
 * allocation.
 */
using System;
using System.ComponentModel;
using FFImageLoading;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace BradeNor.CustomControls;

public class CustomCachedImage : Image
{
    public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(ImageSource), typeof(CustomCachedImage), default(ImageSource));
    /// <summary>
    /// Registered under the name ErrorPlaceholder, which is the name that bindings and styles use.
    /// </summary>
    public static readonly BindableProperty ErrorImageProperty = BindableProperty.Create(nameof(ErrorPlaceholder), typeof(ImageSource), typeof(CustomCachedImage), default(ImageSource));
    public static readonly BindableProperty PathProperty = BindableProperty.Create(nameof(Path), typeof(ImageSource), typeof(CustomCachedImage), default(ImageSource), propertyChanged: (bindable, _, _) => ((CustomCachedImage)bindable).UpdateSource());
    public static readonly BindableProperty FitModeProperty = BindableProperty.Create(nameof(FitMode), typeof(FitMode), typeof(CustomCachedImage), default(FitMode));
    public static readonly BindableProperty Png8BitColorProperty = BindableProperty.Create(nameof(Png8BitColor), typeof(bool), typeof(CustomCachedImage), default(bool));
    public static readonly BindableProperty ConvertToJpgProperty = BindableProperty.Create(nameof(ConvertToJpg), typeof(bool), typeof(CustomCachedImage), default(bool));

    [TypeConverter(typeof(ImageSourceConverter))]
    public ImageSource Placeholder { get => (ImageSource)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }

    [TypeConverter(typeof(ImageSourceConverter))]
    public ImageSource ErrorPlaceholder { get => (ImageSource)GetValue(ErrorImageProperty); set => SetValue(ErrorImageProperty, value); }

    [TypeConverter(typeof(ImageSourceConverter))]
    public ImageSource Path { get => (ImageSource)GetValue(PathProperty); set => SetValue(PathProperty, value); }

    /// <summary>
    /// Reuses Image's own SourceProperty; the control writes it through SetValue, which the
    /// Obsolete warning does not cover.
    /// </summary>
    [TypeConverter(typeof(ImageSourceConverter))]
    [Obsolete(message: "Do not use Source outside the control, use Path instead")]
    public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }

    /// <summary>
    /// FitMode, Png8BitColor and ConvertToJpg have no change handlers, so changing them alters the
    /// requested address only at the next Path change or size allocation.
    /// </summary>
    public FitMode FitMode { get => (FitMode)GetValue(FitModeProperty); set => SetValue(FitModeProperty, value); }

    public bool Png8BitColor { get => (bool)GetValue(Png8BitColorProperty); set => SetValue(Png8BitColorProperty, value); }

    public bool ConvertToJpg { get => (bool)GetValue(ConvertToJpgProperty); set => SetValue(ConvertToJpgProperty, value); }

    /// <summary>
    /// A web image is cached under its address.
    /// </summary>
    public bool CacheEnabled => Source is UriImageSource { CachingEnabled: true };

    /// <summary>
    /// Built from Source rather than Path, so it includes the generated query; the same Path shown
    /// at 100 by 100 and at 200 by 200 gives two keys.
    /// </summary>
    public string CacheKey => (Source as UriImageSource)?.Uri?.AbsoluteUri;

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        // Width and Height become positive only after layout, so a Path set earlier is first shown
        // raw and replaced here; each resize requests a new address.
        UpdateSource();
    }

    /// <summary>
    /// Shows Path; a web image is asked for at this view's size, fit and format once the size is known.
    /// </summary>
    void UpdateSource()
    {
        var imageService = LORVINOR.Forms.MauiProgram.Services?.GetService<ICMSImageService>();
        if (Path is not UriImageSource { Uri: { } uri } || Width <= 0 || Height <= 0 || imageService is null)
        {
            SetValue(SourceProperty, Path);
            return;
        }

        var query = imageService.BuildQuery(uri.AbsoluteUri, new Size(Width, Height), FitMode, Png8BitColor, ConvertToJpg);
        // Setting Query replaces the query already on the Path address, so those parameters
        // survive only if BuildQuery, which receives the full address, carries them over.
        SetValue(SourceProperty, ImageSource.FromUri(new UriBuilder(uri) { Query = query.ToString() }.Uri));
    }
}
