namespace LORVINOR.Forms.Controls;

/// <summary>
/// The part of a pricing page that lists a plan's amenities; the pricing styles size its icons by
/// whether the app shows dark-mode icons.
/// </summary>
public class AmenityListFragment : ContentView
{
    public static readonly BindableProperty IsDarkModeAvailableProperty =
        BindableProperty.Create(nameof(IsDarkModeAvailable), typeof(bool), typeof(AmenityListFragment));

    public bool IsDarkModeAvailable
    {
        get => (bool)GetValue(IsDarkModeAvailableProperty);
        set => SetValue(IsDarkModeAvailableProperty, value);
    }
}
