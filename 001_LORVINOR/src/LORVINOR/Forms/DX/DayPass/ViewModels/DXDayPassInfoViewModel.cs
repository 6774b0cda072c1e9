using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using BradeNor;
using BradeNor.Resources;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Forms.DX.DayPass.Views;

namespace LORVINOR.Forms.DX.DayPass.ViewModels;

public class DXDayPassInfoViewModel : ViewModelBase
{
	private readonly IAuthService _authService;
	private readonly IOnboardRouter _onboardRouter;
	private readonly IDayPassCheckerService _dayPassCheckerService;
	private readonly IDialogService _dialogService;
	private readonly IFeatureAvailability _featureAvailability;
	private bool _isLoading;
	private string _message;

	public DXDayPassInfoViewModel(IDayPassCheckerService dayPassCheckerService, IOnboardRouter onboardRouter, IFeatureAvailability featureAvailability)
	{
		_dayPassCheckerService = dayPassCheckerService;
		_onboardRouter = onboardRouter;
		_featureAvailability = featureAvailability;
		GetStartedCommand = new AsyncRelayCommand(GetStartedAsync);
	}

	public ICommand GetStartedCommand { get; }

	/// <summary>
	/// Why the member can't claim a day pass, once they tried.
	/// </summary>
	public string Message
	{
		get => _message;
		private set => SetProperty(ref _message, value);
	}

	public string HideAndShowContentButtonText { get; set; }

	/// <summary>
	/// Write-only here; loading state is set by the screen's own flow.
	/// </summary>
	public bool IsLoading
	{
		get => _isLoading;
		set => SetProperty(ref _isLoading, value);
	}

	/// <summary>
	/// A member whose club offers them a day pass, or would once it knows their birthday, goes on to the
	/// club's details and then to confirm their age; anyone else is told they can't claim one.
	/// </summary>
	private async Task GetStartedAsync()
	{
		if (!_dayPassCheckerService.IsDayPassClaimEnabled && !_dayPassCheckerService.BirthdayMissed)
		{
			Message = Strings.UnableToClaimDayPassMessage;
			return;
		}

		Message = null;
		await Shell.Current.Navigation.PushAsync(new BradeNor.DX.ChooseClub.Views.DayPassClubDetailsPage(_dayPassCheckerService.PfxClubId));
	}
}
