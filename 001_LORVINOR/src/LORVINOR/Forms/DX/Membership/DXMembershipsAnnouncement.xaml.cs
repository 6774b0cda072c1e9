/*
 * Code-behind for the memberships announcement; assigning ChangeClubCommand simply stores that
 * command in TappedCommand.
 */
using System.Windows.Input;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;
using BradeNor.DX.ChooseClub.Views;

namespace LORVINOR.Forms.DX.Membership;

public partial class DXMembershipsAnnouncement
{

    public ICommand ChangeClubCommand
    {
        set => TappedCommand = value;
    }

    public DXMembershipsAnnouncement()
    {
        InitializeComponent();
    }
}
