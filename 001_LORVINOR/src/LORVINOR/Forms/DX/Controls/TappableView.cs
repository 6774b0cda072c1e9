/*
 * A content view that runs a bound command when tapped and paints its background from
 * BackgroundColor only while LoadColor is true. ApplyColor runs from LoadColor's change callback
 * and from every BackgroundColor change, so the brush follows whichever of the two changed last.
 */
using System.Windows.Input;

namespace LORVINOR.Forms.DX.Controls;

/// <summary>
/// A view whose tap runs its command; with LoadColor it shows its background colour (as when it is
/// chosen), else none.
/// </summary>
public class TappableView : ContentView
{
    public static readonly BindableProperty TappedCommandProperty =
        BindableProperty.Create(nameof(TappedCommand), typeof(ICommand), typeof(TappableView));

    /// <summary>
    /// Defaults to true, so a new view shows its background colour.
    /// </summary>
    public static readonly BindableProperty LoadColorProperty =
        BindableProperty.Create(nameof(LoadColor), typeof(bool), typeof(TappableView), true,
            propertyChanged: (bindable, _, _) => ((TappableView)bindable).ApplyColor());

    public TappableView()
    {
        var tap = new TapGestureRecognizer();
        tap.Tapped += (_, _) =>
        {
            // The command runs only when one is set and CanExecute returns true; with a null
            // command a tap does nothing.
            if (TappedCommand?.CanExecute(null) == true)
                TappedCommand.Execute(null);
        };
        GestureRecognizers.Add(tap);
    }

    public ICommand TappedCommand
    {
        get => (ICommand)GetValue(TappedCommandProperty);
        set => SetValue(TappedCommandProperty, value);
    }

    public bool LoadColor
    {
        get => (bool)GetValue(LoadColorProperty);
        set => SetValue(LoadColorProperty, value);
    }

    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName == BackgroundColorProperty.PropertyName)
            ApplyColor();
    }

    /// <summary>
    /// With LoadColor false the brush is transparent, so BackgroundColor stays stored but does not
    /// show.
    /// </summary>
    void ApplyColor() => Background = LoadColor ? new SolidColorBrush(BackgroundColor) : Brush.Transparent;
}
