using BradeNor;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels.UnAuthenticated;

public partial class DXTheLatestSectionViewModelUnAuth
{
    private readonly IUserManager _userManager;
    private readonly ApiClient _api;
    private readonly TelemetryService _telemetryService = new();
    private readonly IDeeplinkService _deepLinkService;
    private readonly INavigationService _navigationService;
    private readonly IAppConfiguration _appConfiguration;
    private readonly AppInitializer _appInitializer = new();
    private PageTriggerData pageTriggerData;

    public DXTheLatestSectionViewModelUnAuth(IUserManager userManager, ApiClient api, IDeeplinkService deepLinkService,
        INavigationService navigationService, IAppConfiguration appConfiguration)
    {
        _userManager = userManager;
        _api = api;
        _deepLinkService = deepLinkService;
        _navigationService = navigationService;
        _appConfiguration = appConfiguration;
        Init();
    }

    /// <summary>
    /// The virtual tour that shows a card's details in its place, when the tour is on.
    /// </summary>
    public DXVirtualTourViewModelBase virtualTourViewModel { get; set; }

    /// <summary>
    /// The cards the section shows.
    /// </summary>
    public List<DXCallToActionTemplateViewModel> Tiles
    {
        set
        {
            CTATemplates.Clear();
            foreach (var tile in value)
                CTATemplates.Add(tile);
            OnPropertyChanged(nameof(IsVisible));
        }
    }

    /// <summary>
    /// Reads the cards recommended to visitors from the backend and shows them.
    /// </summary>
    public async Task UpdateMobileCta()
    {
        var response = await _api.GetAsync<VisitorHomeScreen>("home/visitor");
        if (!response.HasValue)
            return;
        UpdateRecommendedItems(response.Response.Recommended, response.Response.PositionOnScreen);
        (virtualTourViewModel as DXVirtualTourViewModelUnauth)?.ShowTour(response.Response.VirtualTour);
    }

    private static PageTriggerData GetIamAPageTriggerData(MobileCtaResponseUnAuth item) =>
        item.PageTrigger is null ? null : new PageTriggerData(item.PageTrigger);

    /// <summary>
    /// The visitor is on that card now; a thumbs up or down is recorded as its sentiment.
    /// </summary>
    private void OnThumboUpDownChanged(PageTriggerData data, bool? thumbsUp)
    {
        pageTriggerData = data;
        if (thumbsUp is { } up)
            _userManager.TrackActionWithPageTrigger((int)(up ? PFConstant.Sentiments.Positive : PFConstant.Sentiments.Negative),
                PFConstant.IAMActionOutcome.Clicked, PFConstant.IAMSource.PFAppHomeCTACardClick, data, 0, 0);
    }

    /// <summary>
    /// Opens the sign-in page; once the visitor is signed in, the action runs.
    /// </summary>
    private async Task GoToLogin(Action OnSuccess)
    {
        var stateMachine = DependencyContainer.Resolve<IStateMachine>();
        void OnStateEntered(object sender, EventArg<StateChangeEventArgument> e)
        {
            if (e.Arg.NewState is not LoggedInState)
                return;
            stateMachine.StateEntered -= OnStateEntered;
            OnSuccess();
        }
        stateMachine.StateEntered += OnStateEntered;
        await stateMachine.NavigateToEmailAsync(true);
    }
}
