/*
 * Creates the billing popup debug settings page with a new view model.
 */
namespace BradeNor.Debug;

public partial class BssPopupDebugSettingsPage
{
    public BssPopupDebugSettingsPage()
    {
        InitializeComponent();
        BindingContext = new BssPopupDebugSettingsViewModel();
    }
}
