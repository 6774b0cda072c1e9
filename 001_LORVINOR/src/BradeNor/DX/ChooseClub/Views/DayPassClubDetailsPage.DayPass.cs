using LORVINOR.Forms.DX.ClubInfo.ViewModels;

namespace BradeNor.DX.ChooseClub.Views;

/// <summary>
/// The club where a day pass is claimed: its details, the day pass's warning and Continue.
/// </summary>
public partial class DayPassClubDetailsPage
{
	readonly string _pfxClubId;

	public DayPassClubDetailsPage(string pfxClubId)
	{
		InitializeComponent();
		_pfxClubId = pfxClubId;
		BindingContext = new DXDayPassClubDetailsViewModel(pfxClubId);
	}
}
