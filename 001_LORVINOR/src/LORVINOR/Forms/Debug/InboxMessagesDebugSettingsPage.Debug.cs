/*
 * Builds the inbox messages debug settings page with a new view model of its own.
 */
namespace LORVINOR.Forms.Debug;

public partial class InboxMessagesDebugSettingsPage
{
    public InboxMessagesDebugSettingsPage()
    {
        InitializeComponent();
        BindingContext = new InboxMessagesDebugSettingsViewModel();
    }
}
