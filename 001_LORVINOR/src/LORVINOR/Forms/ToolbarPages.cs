namespace LORVINOR.Forms;

/// <summary>
/// A transparent navigation page whose bar may show its shadow line (ApplyShadow).
/// </summary>
public class ToolbarTransparentNavigationPage : TransparentNavigationPage
{
    public static readonly BindableProperty ApplyShadowProperty =
        BindableProperty.CreateAttached("ApplyShadow", typeof(bool), typeof(ToolbarTransparentNavigationPage), false);

    public static void SetApplyShadow(BindableObject view, bool value) => view.SetValue(ApplyShadowProperty, value);
}

/// <summary>
/// A page that colours the navigation bar behind it, so the bar shows no shadow line over it.
/// </summary>
public class ToolbarBackColorPage : ContentPage
{
}
