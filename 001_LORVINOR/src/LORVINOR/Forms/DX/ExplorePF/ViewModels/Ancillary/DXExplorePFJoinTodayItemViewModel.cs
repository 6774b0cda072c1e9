/*
 * Explore item that offers joining: background and placeholder images, join and return-home
 * commands, a write-only IsJoinHandling flag, and references to the auth service, feature
 * availability and onboard router.
 */
using System.Windows.Input;
using LORVINOR.Core;
using BradeNor;

namespace LORVINOR.Forms.DX.ExplorePF.ViewModels.Ancillary;

public partial class DXExplorePFJoinTodayItemViewModel : DXExplorePFBaseItemViewModel
{
	private readonly ImageSource? _backgroundImageSource;
	private readonly ImageSource? _placeholder;
	private readonly IAuthService _authService;
	private readonly IFeatureAvailability _featureAvailability;
	private readonly IOnboardRouter _onboardRouter;
	private bool _isJoinHandling;

	public ImageSource? BackgroundImage => _backgroundImageSource;
	public ImageSource? Placeholder => _placeholder;
	public ICommand JoinCommand { get; }
	public ICommand ReturnToHomeCommand { get; }

	public bool IsJoinHandling
	{
		set => _isJoinHandling = value;
	}
}
