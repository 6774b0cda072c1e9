// Stand-in for MPowerKit.Lottie: a view holding the Lottie animation it plays (the stand-in host draws
// nothing), and the animation sources: a file, or a URL or file name given as text.
namespace MPowerKit.Lottie;

public class LottieView : View
{
    public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(LottieAnimationSource), typeof(LottieView));
    public static readonly BindableProperty IsAnimationEnabledProperty = BindableProperty.Create(nameof(IsAnimationEnabled), typeof(bool), typeof(LottieView), true);
    public static readonly BindableProperty RepeatCountProperty = BindableProperty.Create(nameof(RepeatCount), typeof(int), typeof(LottieView), 0);

    public LottieAnimationSource Source { get => (LottieAnimationSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
    public bool IsAnimationEnabled { get => (bool)GetValue(IsAnimationEnabledProperty); set => SetValue(IsAnimationEnabledProperty, value); }
    public int RepeatCount { get => (int)GetValue(RepeatCountProperty); set => SetValue(RepeatCountProperty, value); }
}

public abstract class LottieAnimationSource
{
    /// <summary>Text (a URL or a file name), as XAML and bindings give it.</summary>
    public static implicit operator LottieAnimationSource(string source) =>
        string.IsNullOrEmpty(source) ? null
        : Uri.TryCreate(source, UriKind.Absolute, out var uri) && !uri.IsFile ? new UriAnimationSource { Uri = uri }
        : new DynamicFileAnimationSource { FilePath = source };
}

public class DynamicFileAnimationSource : LottieAnimationSource
{
    public string FilePath { get; set; }
}

public class UriAnimationSource : LottieAnimationSource
{
    public Uri Uri { get; set; }
}
