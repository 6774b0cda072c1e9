using CommunityToolkit.Maui.Core.Primitives;
using LORVINOR.Core.Services.Analytics;
using LORVINOR.Features.Notifications;
using LORVINOR.Forms.DX.Badges;
using BradeNor.MAUI;

namespace LORVINOR.Forms.Messages
{
    public partial class InboxMessageWebPage : ContentPageBase
    {
    }
}
