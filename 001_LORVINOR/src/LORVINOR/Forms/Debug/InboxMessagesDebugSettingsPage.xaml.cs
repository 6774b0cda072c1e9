using LORVINOR.Core;

namespace LORVINOR.Forms.Debug;

[RequiredFeatures("ShowDebugPage")]
public partial class InboxMessagesDebugSettingsPage : ContentPageBase
{
}
