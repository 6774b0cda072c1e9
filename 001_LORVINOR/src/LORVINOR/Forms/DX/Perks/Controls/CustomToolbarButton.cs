namespace LORVINOR.Forms.DX.Perks.Controls;

/// <summary>
/// What a toolbar item shows in place of its text: a control of its own, shown or hidden, and
/// whether it works as the page's back button.
/// </summary>
public static class CustomToolbarButton
{
    public static readonly BindableProperty IsVisibleProperty =
        BindableProperty.CreateAttached("IsVisible", typeof(bool), typeof(CustomToolbarButton), true);

    public static readonly BindableProperty BackButtonIsEnabledProperty =
        BindableProperty.CreateAttached("BackButtonIsEnabled", typeof(bool), typeof(CustomToolbarButton), false);

    public static readonly BindableProperty ControlProperty =
        BindableProperty.CreateAttached("Control", typeof(View), typeof(CustomToolbarButton), null);
}
