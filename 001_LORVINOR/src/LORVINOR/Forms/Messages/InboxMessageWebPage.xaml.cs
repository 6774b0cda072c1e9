
namespace LORVINOR.Forms.Messages
{
    public partial class InboxMessageWebPage : ContentPageBase
    {
    }
}
