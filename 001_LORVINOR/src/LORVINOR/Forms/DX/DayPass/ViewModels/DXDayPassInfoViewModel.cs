using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using BradeNor;

namespace LORVINOR.Forms.DX.DayPass.ViewModels;

public class DXDayPassInfoViewModel : ViewModelBase
{
	private readonly IAuthService _authService;
	private readonly IOnboardRouter _onboardRouter;
	private readonly IDayPassCheckerService _dayPassCheckerService;
	private readonly IDialogService _dialogService;
	private readonly IFeatureAvailability _featureAvailability;
	private bool _isLoading;

	public ICommand GetStartedCommand { get; }

	/// <summary>
	/// Write-only here; loading state is set by the screen's own flow.
	/// </summary>
	public bool IsLoading
	{
		set => _isLoading = value;
	}
}
