namespace LORVINOR.Forms.Debug;

/// <summary>
/// The location debug page: the subscriptions' prices where the member is, and the offers' calls to action.
/// </summary>
public partial class LocationDebugPage : ContentPageBase
{
    public LocationDebugPage()
    {
        InitializeComponent();
        BindingContext = new LocationDebugViewModel();
    }
}
