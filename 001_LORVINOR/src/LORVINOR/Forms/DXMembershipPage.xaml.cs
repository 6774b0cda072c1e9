using LORVINOR.Core.Services;

namespace LORVINOR.Forms;

public partial class DXMembershipPage : ContentPageBase
{
}
