/*
 * Backs a vertical layout that shows a connection error with a title, text and optional icon; its
 * four bindable properties hold the values the layout's markup uses, and the constructor builds
 * that markup through InitializeComponent.
 */
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.CustomControls;

public partial class ConnectionErrorView : VerticalStackLayout
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(ConnectionErrorView));
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(ConnectionErrorView));
    public static readonly BindableProperty IconSourceProperty = BindableProperty.Create(nameof(IconSource), typeof(string), typeof(ConnectionErrorView));
    /// <summary>
    /// Defaults to true, so the icon counts as visible unless a page turns it off; the three string
    /// properties default to null.
    /// </summary>
    public static readonly BindableProperty IsVisibleIconProperty = BindableProperty.Create(nameof(IsVisibleIcon), typeof(bool), typeof(ConnectionErrorView), defaultValue: true);
    public ConnectionErrorView()
    {
        InitializeComponent();
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public string IconSource
    {
        get => (string)GetValue(IconSourceProperty);
        set => SetValue(IconSourceProperty, value);
    }

    public bool IsVisibleIcon
    {
        get => (bool)GetValue(IsVisibleIconProperty);
        set => SetValue(IsVisibleIconProperty, value);
    }
}
