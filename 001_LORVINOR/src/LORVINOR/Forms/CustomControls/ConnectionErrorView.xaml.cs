using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.CustomControls;

public partial class ConnectionErrorView : VerticalStackLayout
{
    /// <summary>
    /// The properties below are set-only; the XAML reads them through the bindable properties.
    /// </summary>
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(ConnectionErrorView));
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(ConnectionErrorView));
    public static readonly BindableProperty IconSourceProperty = BindableProperty.Create(nameof(IconSource), typeof(string), typeof(ConnectionErrorView));
    /// <summary>
    /// The icon shows by default unless set to false.
    /// </summary>
    public static readonly BindableProperty IsVisibleIconProperty = BindableProperty.Create(nameof(IsVisibleIcon), typeof(bool), typeof(ConnectionErrorView), defaultValue: true);
    public ConnectionErrorView()
    {
        InitializeComponent();
    }

    public string Title
    {
        set => SetValue(TitleProperty, value);
    }

    public string Text
    {
        set => SetValue(TextProperty, value);
    }

    public string IconSource
    {
        set => SetValue(IconSourceProperty, value);
    }

    public bool IsVisibleIcon
    {
        set => SetValue(IsVisibleIconProperty, value);
    }
}
