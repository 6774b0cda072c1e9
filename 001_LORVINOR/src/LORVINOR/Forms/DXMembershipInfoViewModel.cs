/*
 * Maps membership information to display values: a status label and colour, the plan name, and a
 * member-since line.
 */
using System.Runtime.CompilerServices;
using Microsoft.Maui.Graphics;
using LORVINOR.Core;
using LORVINOR.Core.Extensions;
using PF.Models;
using BradeNor.Resources;
using PF.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms;

public partial class DXMembershipInfoViewModel : ViewModelBase
{
    private string _memberStatus;
    private string _membershipText;
    private string _membershipSinceDate;
    private Color _statusColor;

    /// <summary>
    /// An active membership shows its status in green, any other in red.
    /// </summary>
    public DXMembershipInfoViewModel(MembershipInformation membershipInformation)
    {
        // Case is ignored, so "ACTIVE" and "active" both count; an active status shows the
        // localized label, and any other status shows its raw text.
        var isActive = string.Equals(membershipInformation.Status, "Active", StringComparison.OrdinalIgnoreCase);
        MemberStatus = isActive ? Strings.MembershipStatusActive : membershipInformation.Status;
        StatusColor = isActive ? Colors.Green : Colors.Red;
        MembershipText = membershipInformation.PlanName;
        // A MemberSince date such as 2021-03-15 gives the localized prefix followed by "March
        // 2021", with the month name from the current culture; without a date the line is null.
        MembershipSinceDate = membershipInformation.MemberSince is { } since ? $"{Strings.MemberSince} {since:MMMM yyyy}" : null;
    }

    public string MemberStatus
    {
        get => _memberStatus;
        set => SetProperty(ref _memberStatus, value);
    }

    public Color StatusColor
    {
        get => _statusColor;
        set => SetProperty(ref _statusColor, value);
    }

    public string MembershipText
    {
        get => _membershipText;
        set => SetProperty(ref _membershipText, value);
    }

    public string MembershipSinceDate
    {
        get => _membershipSinceDate;
        set => SetProperty(ref _membershipSinceDate, value);
    }
}
