/*
 * Turns an SVG icon into a checkbox by choosing its image source and colour from three states:
 * checked, unchecked and disabled. The Checked flag and each source and colour re-run UpdateImage
 * through their property-changed callbacks, and the constructor's PropertyChanged subscription
 * also re-runs it when IsEnabled changes. UpdateImage writes the inherited Source and Color, so a
 * state change shows at once.
 */
using System.ComponentModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LORVINOR.Forms.CustomControls;

public partial class PFCheckbox : PFIcon
{
    /// <summary>
    /// Checked starts false, so a new checkbox draws its unchecked source and colour once those are
    /// set.
    /// </summary>
    public new static BindableProperty CheckedProperty = BindableProperty.Create(nameof(Checked), typeof(bool), typeof(PFCheckbox), defaultValue: false, propertyChanged: (bindable, oldValue, newValue) => ((PFCheckbox)bindable).UpdateImage());
    public static readonly BindableProperty CheckedSourceProperty = BindableProperty.Create(nameof(CheckedSource), typeof(ImageSource), typeof(PFCheckbox), propertyChanged: (bindable, oldValue, newValue) => ((PFCheckbox)bindable).UpdateImage());
    public static readonly BindableProperty CheckedColorProperty = BindableProperty.Create(nameof(CheckedColor), typeof(Microsoft.Maui.Graphics.Color), typeof(PFCheckbox), propertyChanged: (bindable, oldValue, newValue) => ((PFCheckbox)bindable).UpdateImage());

    public static readonly BindableProperty UncheckedSourceProperty = BindableProperty.Create(nameof(UncheckedSource), typeof(ImageSource), typeof(PFCheckbox), propertyChanged: (bindable, oldValue, newValue) => ((PFCheckbox)bindable).UpdateImage());
    public static readonly BindableProperty UncheckedColorProperty = BindableProperty.Create(nameof(UncheckedColor), typeof(Microsoft.Maui.Graphics.Color), typeof(PFCheckbox), propertyChanged: (bindable, oldValue, newValue) => ((PFCheckbox)bindable).UpdateImage());

    public static readonly BindableProperty DisabledSourceProperty = BindableProperty.Create(nameof(DisabledSource), typeof(ImageSource), typeof(PFCheckbox), propertyChanged: (bindable, oldValue, newValue) => ((PFCheckbox)bindable).UpdateImage());
    public static readonly BindableProperty DisabledColorProperty = BindableProperty.Create(nameof(DisabledColor), typeof(Microsoft.Maui.Graphics.Color), typeof(PFCheckbox), propertyChanged: (bindable, oldValue, newValue) => ((PFCheckbox)bindable).UpdateImage());

    public PFCheckbox()
    {
        InitializeComponent();

        // Subscribed after InitializeComponent; this is how IsEnabled, which has no callback in
        // this class, leads to a redraw.
        PropertyChanged += (sender, args) => OnPropertyChanged(sender, args);
    }

    public bool Checked
    {
        get => (bool)GetValue(CheckedProperty);
        set => SetValue(CheckedProperty, value);
    }

    public ImageSource CheckedSource
    {
        get => (ImageSource)GetValue(CheckedSourceProperty);
        set => SetValue(CheckedSourceProperty, value);
    }

    public Color CheckedColor
    {
        get => (Color)GetValue(CheckedColorProperty);
        set => SetValue(CheckedColorProperty, value);
    }

    public ImageSource UncheckedSource
    {
        get => (ImageSource)GetValue(UncheckedSourceProperty);
        set => SetValue(UncheckedSourceProperty, value);
    }

    public Color UncheckedColor
    {
        get => (Color)GetValue(UncheckedColorProperty);
        set => SetValue(UncheckedColorProperty, value);
    }

    public ImageSource DisabledSource
    {
        get => (ImageSource)GetValue(DisabledSourceProperty);
        set => SetValue(DisabledSourceProperty, value);
    }

    public Color DisabledColor
    {
        get => (Color)GetValue(DisabledColorProperty);
        set => SetValue(DisabledColorProperty, value);
    }

    private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
    {
        // Names outside this list, including Checked, are left to the bindable-property callbacks
        // above.
        if (args.PropertyName is nameof(CheckedSource) or nameof(CheckedColor) or nameof(UncheckedSource) or nameof(UncheckedColor)
            or nameof(DisabledSource) or nameof(DisabledColor) or nameof(IsEnabled))
            UpdateImage();
    }

    /// <summary>
    /// Picks Source and Color separately, so a disabled state can override only one of them while
    /// the other still follows Checked.
    /// </summary>
    private void UpdateImage()
    {
        var enabled = IsEnabled;
        var check = Checked;

        if (!enabled) // disabled and checked/unchecked
        {
            // The disabled source wins over the state sources; for example, disabled and checked
            // with no DisabledSource but a CheckedSource set gives the CheckedSource, and with no
            // matching source the image is cleared to null.
            if (DisabledSource != null)
                Source = DisabledSource;
            else if (check && CheckedSource != null)
                Source = CheckedSource;
            else if (!check && UncheckedSource != null)
                Source = UncheckedSource;
            else
                Source = null;

            // Colors.Transparent works as the unset marker here: a DisabledColor of Transparent
            // falls back to the checked or unchecked colour, and Transparent is used when none of
            // them is set.
            if (DisabledColor != Colors.Transparent)
                Color = DisabledColor;
            else if (check && CheckedColor != Colors.Transparent)
                Color = CheckedColor;
            else if (!check && UncheckedColor != Colors.Transparent)
                Color = UncheckedColor;
            else
                Color = Colors.Transparent;
        }
        else // checked or unchecked
        {
            // When enabled, DisabledSource and DisabledColor are ignored entirely, and a missing
            // state source clears the image instead of keeping the previous one.
            if (check && CheckedSource != null)
                Source = CheckedSource;
            else if (!check && UncheckedSource != null)
                Source = UncheckedSource;
            else
                Source = null;

            if (check && CheckedColor != Colors.Transparent)
                Color = CheckedColor;
            else if (!check && UncheckedColor != Colors.Transparent)
                Color = UncheckedColor;
            else
                Color = Colors.Transparent;
        }
    }
}
