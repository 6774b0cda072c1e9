/*
 * Builds the check-ins debug settings page with a new view model of its own.
 */
namespace LORVINOR.Forms.Debug;

public partial class CheckInsDebugSettingsPage
{
    public CheckInsDebugSettingsPage()
    {
        InitializeComponent();
        BindingContext = new CheckInsDebugSettingsViewModel();
    }
}
