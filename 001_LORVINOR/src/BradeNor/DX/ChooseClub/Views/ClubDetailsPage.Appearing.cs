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

	protected override void OnAppearing()
	{
		base.OnAppearing();
		((DXClubDetailsViewModel)BindingContext).PageAppearing();
	}
}
