using System.Runtime.CompilerServices;
using Microsoft.Maui.Graphics;
using LORVINOR.Core;
using LORVINOR.Core.Extensions;
using PF.Models;
using PF.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms;

public partial class DXMembershipInfoViewModel : ViewModelBase
{
    /// <summary>
    /// Display strings for the info view; the status text is also tinted by StatusColor.
    /// </summary>
    private string _memberStatus;
    private string _membershipText;
    private string _membershipSinceDate;

    public string MemberStatus
    {
        set => SetProperty(ref _memberStatus, value);
    }

    /// <summary>
    /// Bound to the status label's TextColor, so it is read along with MemberStatus.
    /// </summary>
    public Color StatusColor
    {
        set => SetProperty(ref _statusColor, value);
    }

    public string MembershipText
    {
        set => SetProperty(ref _membershipText, value);
    }

    public string MembershipSinceDate
    {
        set => SetProperty(ref _membershipSinceDate, value);
    }
}
