/*
 * Day-pass version of the club details view model. It picks which announcement screen applies from
 * the user's login state, and it reports call-to-action taps to GA4 analytics with the day-pass
 * flag set.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Upgrade.ViewModels.ClubInfo;
using LORVINOR.Forms.DX.Upgrade.Views;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

public partial class DXDayPassClubDetailsViewModel : DXClubViewModelBase
{
	private int _minorMaximumAge;

	private readonly IUserManager _userManager;

	public ICommand ContinueCommand { get; }

	public ICommand BackCommand { get; }

	protected int MinorMaximumAge
	{
		set
		{
			_minorMaximumAge = value;
		}
	}

	public string DayPassWarningMessage { get; }

	protected override ScreenToApply AnnouncementScreen
	{
		get
		{
			// Logged-out users get the new-member screen and logged-in users get the
			// existing-member one.
			if (!_userManager.IsLoggedIn)
			{
				return ScreenToApply.dayPassClubDetailsForNewMember;
			}
			return ScreenToApply.dayPassClubDetailsForExistingMember;
		}
	}

	public bool IsDayPassWarningMessageVisible { get; }

	private void TrackCtaGA(string clickText)
	{
		// Along with the click text, the event carries the location preview and the current login
		// state.
		AnalyticsService.TrackEventGA4ViewClubCta(_userManager.LocationPreview, ScreenName.FindAClubDetailsView.GetEnumStringValue(), clickText, _userManager.IsLoggedIn, isDayPass: true);
	}
}
