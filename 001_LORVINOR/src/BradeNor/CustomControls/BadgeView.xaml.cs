/*
 * A bordered badge that hides itself whenever its text has nothing to show, so a bound count of
 * zero or an empty value removes the badge from layout instead of drawing an empty bubble. In this
 * class, visibility is set only when Text changes; the font and colour properties just store
 * values.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace BradeNor.CustomControls;

public partial class BadgeView : Border
{
    public BadgeView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The default is null, and a property-changed callback does not run for a default value, so
    /// IsVisible keeps its initial value until Text is first assigned.
    /// </summary>
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(BadgeView), null, propertyChanged: OnTextPropertyChanged);
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(BadgeView), default(Color));
    public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(BadgeView), default(double));
    public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(BadgeView), default(string));

    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
    public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
    public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }

    private static void OnTextPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is not BadgeView badgeView)
            return;

        // Hidden for null, whitespace or exactly "0": "5" and "00" show, while " " and "0" hide;
        // the comparison is exact, so " 0" still shows.
        badgeView.IsVisible = string.IsNullOrWhiteSpace(badgeView.Text) == false && string.Equals(badgeView.Text, "0") == false;
    }
}
