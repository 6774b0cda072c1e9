/*
 * Guest waiver step of claiming a day pass. The member may open the waiver link and must tick
 * acceptance before GotItCommand can run. On a successful claim the member's details are reloaded,
 * navigation returns to the root and the keytag page is pushed. On failure an alert shows the
 * response text and the page stays.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;
using BradeNor.Resources;
using CommunityToolkit.Mvvm.Input;

namespace LORVINOR.Forms.DX.DayPass.ViewModels;

public class DXDayPassGuestWaiverViewModel : ViewModelBase
{
	private readonly BffExtendedClub? _club;
	private readonly IPFX _pfxService;
	private readonly IDialogService _dialogService;
	private readonly IShareCheckinHelper _shareCheckinHelper;
	private readonly IUserManager _userManager;

	private readonly byte[]? _guestWaiverData;
	private bool _isAccepted;
	private bool _isLoading;

	public DXDayPassGuestWaiverViewModel(IUserManager userManager, IPFX pfxService, IDialogService dialogService)
	{
		_userManager = userManager;
		_pfxService = pfxService;
		_dialogService = dialogService;
		GuestWaiverLinkCommand = new AsyncRelayCommand(() => Launcher.OpenAsync(ServerURLS.DayPass.GuestWaiverUrl));
		CheckCommand = new RelayCommand(CheckHandler);
		// The can-execute check reads the field, so IsAccepted has to notify the command whenever
		// it changes.
		GotItCommand = new AsyncRelayCommand(GotItAsync, () => _isAccepted);
	}

	public ICommand GuestWaiverLinkCommand { get; }
	public ICommand CheckCommand { get; }
	public ICommand GotItCommand { get; }

	public bool IsAccepted
	{
		get => _isAccepted;
		set
		{
			// SetProperty returns true only on a real change, so the command is notified only
			// then.
			if (SetProperty(ref _isAccepted, value))
				((AsyncRelayCommand)GotItCommand).NotifyCanExecuteChanged();
		}
	}

	public bool IsLoading
	{
		get => _isLoading;
		set => SetProperty(ref _isLoading, value);
	}

	/// <summary>
	/// Ticks or unticks the member's acceptance of the waiver; they go on only once it is ticked.
	/// </summary>
	private void CheckHandler()
	{
		IsAccepted = !IsAccepted;
	}

	/// <summary>
	/// Claims the day pass at the club that offers it; the member's keytag then shows the day pass.
	/// </summary>
	private async Task GotItAsync()
	{
		IsLoading = true;
		// When there is no user, null is passed as the club id.
		var response = await _pfxService.ClaimDayPass(_userManager.User?.PrimaryClubId);
		// Loading is cleared before the result is checked, so the spinner stops on success and on
		// failure.
		IsLoading = false;
		if (response.ResponseCode != PFXResponseCodes.Success)
		{
			await _dialogService.ShowAlertAsync(Strings.UnableToClaimDayPassTitle, response.ExtendedData, Strings.OK, false, this);
			return;
		}

		await _userManager.RefreshUserDetailsFromServer();
		// Popping to root before pushing leaves the keytag page directly above the root, with the
		// day pass pages gone from the back stack.
		await Shell.Current.Navigation.PopToRootAsync();
		await Shell.Current.Navigation.PushAsync(new DXKeytagPage());
	}
}
