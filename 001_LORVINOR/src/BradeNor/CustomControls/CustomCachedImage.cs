using System;
using System.ComponentModel;
using FFImageLoading;
using FFImageLoading.Cache;
using FFImageLoading.Work;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using BradeNor.MAUI.Common.AppSpecific;

namespace BradeNor.CustomControls;

/// <summary>
/// Image with extra bindable settings for placeholder, error image, fit and encoding, set from
/// XAML.
/// </summary>
public class CustomCachedImage : Image
{
    public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(ImageSource), typeof(CustomCachedImage), default(ImageSource));
    public static readonly BindableProperty ErrorImageProperty = BindableProperty.Create(nameof(ErrorImage), typeof(ImageSource), typeof(CustomCachedImage), default(ImageSource));
    /// <summary>
    /// Path is the public way to set the image, while Source is kept for use inside the control.
    /// </summary>
    public static readonly BindableProperty PathProperty = BindableProperty.Create(nameof(Path), typeof(ImageSource), typeof(CustomCachedImage), default(ImageSource));
    public static readonly BindableProperty FitModeProperty = BindableProperty.Create(nameof(FitMode), typeof(FitMode), typeof(CustomCachedImage), default(FitMode));
    /// <summary>
    /// The encoding flags default to false, so images keep their normal format unless these are
    /// set.
    /// </summary>
    public static readonly BindableProperty Png8BitColorProperty = BindableProperty.Create(nameof(Png8BitColor), typeof(bool), typeof(CustomCachedImage), default(bool));
    public static readonly BindableProperty ConvertToJpgProperty = BindableProperty.Create(nameof(ConvertToJpg), typeof(bool), typeof(CustomCachedImage), default(bool));

    /// <summary>
    /// The type converter lets XAML give image sources as plain strings.
    /// </summary>
    [TypeConverter(typeof(ImageSourceConverter))]
    public ImageSource Placeholder { set => SetValue(PlaceholderProperty, value); }

    [TypeConverter(typeof(ImageSourceConverter))]
    public ImageSource ErrorImage { set => SetValue(ErrorImageProperty, value); }

    [TypeConverter(typeof(ImageSourceConverter))]
    public ImageSource Path { set => SetValue(PathProperty, value); }

    /// <summary>
    /// This hides Image.Source with a setter-only version marked obsolete, so outside callers get a
    /// warning and are pointed to Path.
    /// </summary>
    [TypeConverter(typeof(ImageSourceConverter))]
    [Obsolete(message: "Do not use Source outside the control, use Path instead")]
    public ImageSource Source { set => SetValue(SourceProperty, value); }

    public FitMode FitMode { set => SetValue(FitModeProperty, value); }

    public bool Png8BitColor { set => SetValue(Png8BitColorProperty, value); }

    public bool ConvertToJpg { set => SetValue(ConvertToJpgProperty, value); }
}
