// Stand-in for CommunityToolkit.Maui's StatusBarBehavior: holds the status bar colour and style a page
// asks for; the stand-in host has no status bar to paint.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Behaviors;

public class StatusBarBehavior : BaseBehavior<Page>
{
    public static readonly BindableProperty StatusBarColorProperty = BindableProperty.Create(nameof(StatusBarColor), typeof(Color), typeof(StatusBarBehavior), Colors.Transparent);

    public static readonly BindableProperty StatusBarStyleProperty = BindableProperty.Create(nameof(StatusBarStyle), typeof(StatusBarStyle), typeof(StatusBarBehavior), StatusBarStyle.Default);

    public Color StatusBarColor { get => (Color)GetValue(StatusBarColorProperty); set => SetValue(StatusBarColorProperty, value); }

    public StatusBarStyle StatusBarStyle { get => (StatusBarStyle)GetValue(StatusBarStyleProperty); set => SetValue(StatusBarStyleProperty, value); }
}
