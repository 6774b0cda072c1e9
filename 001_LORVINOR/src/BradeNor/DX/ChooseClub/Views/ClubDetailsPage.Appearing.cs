using LORVINOR.Forms;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;

namespace BradeNor.DX.ChooseClub.Views;

/// <summary>
/// The member's club: its address, hours, holiday hours, crowd, announcements and amenities.
/// </summary>
public partial class ClubDetailsPage
{
	public ClubDetailsPage()
	{
		InitializeComponent();
		BindingContext = new DXClubDetailsViewModel();
	}

	/// <summary>
	/// The details of another club than the member's.
	/// </summary>
	public ClubDetailsPage(string pfxClubId)
	{
		InitializeComponent();
		BindingContext = new DXClubDetailsViewModel(pfxClubId);
	}
}
