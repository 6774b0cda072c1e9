/*
 * Code-behind for a vertical stack layout; the constructor only builds the content declared in its
 * XAML.
 */
using LORVINOR.Forms.DX.ClubInfo.ViewModels;
using BradeNor.DX.ClubInfo.ViewModels;

namespace BradeNor.DX.ChooseClub.Views;

public partial class ClubInfo_GroupedHolidayHoursView : VerticalStackLayout
{
    public ClubInfo_GroupedHolidayHoursView()
    {
        InitializeComponent();
    }
}
