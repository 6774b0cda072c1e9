using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using BradeNor;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public abstract partial class DXDashboardViewModelBase
{
    protected DXDashboardViewModelBase(IDeprecationService deprecationService, IDialogService dialogService,
        INativeUIService nativeUIService, IFeatureAvailability featureAvailability, IDeeplinkService deeplinkService)
    {
        _deprecationService = deprecationService;
        _dialogService = dialogService;
        _nativeUIService = nativeUIService;
        _featureAvailability = featureAvailability;
        DeeplinkService = deeplinkService;
        HideConfettiLayoutCommand = new Command(() => ConfettiAnimationTimer?.Stop());
        _deprecationService.DataFetchCompleted += RemoteConfigFetchCompleted;
    }

    /// <summary>
    /// The sections the dashboard shows, in order.
    /// </summary>
    public List<ViewModelBase> Dashboard => _dashboardSectionViewModels;

    protected IFeatureAvailability FeatureAvailability => _featureAvailability;

    /// <summary>
    /// The dashboard has laid out its sections.
    /// </summary>
    public bool IsInitialized => _dashboardSectionViewModels is not null;

    /// <summary>
    /// The dashboard as a component of the home page, running while its tab shows.
    /// </summary>
    public DXHomeComponent Content { get; } = new();

    /// <summary>
    /// The offline banner follows the device's network while the dashboard listens.
    /// </summary>
    protected void Subscribe(NetworkService networkService, NetworkStatusRefreshView networkStatusRefreshView) =>
        networkService.ConnectivityChanged += networkStatusRefreshView.OnConnectivityChanged;

    protected void Unsubscribe(NetworkService networkService, NetworkStatusRefreshView networkStatusRefreshView) =>
        networkService.ConnectivityChanged -= networkStatusRefreshView.OnConnectivityChanged;
}

public class DXHomeComponent
{
    public DXHomeComponentStatus ComponentStatus { get; set; } = DXHomeComponentStatus.Running;
}
