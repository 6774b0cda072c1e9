/*
 * Base for the home dashboard page view model, holding the hero and club-capacity child view
 * models and the list of section view models. While the page is shown, RegionChangedHandler is
 * subscribed to GlobalOfflineMode's online-change event; when the page disappears it is
 * unsubscribed and the confetti timer stops. Cleanup detaches from the deprecation service's
 * fetch-completed event and passes cleanup to known section types under a lock. A remote-config
 * fetch can start a one-shot five-second confetti timer.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Utilities;
using BradeNor;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public abstract partial class DXDashboardViewModelBase : ViewModelBase
{
    private readonly Lock _sectionsCleanupLock = new Lock();

    private readonly IDeprecationService _deprecationService;
    protected readonly IDialogService _dialogService;
    protected readonly INativeUIService _nativeUIService;
    protected readonly IFeatureAvailability _featureAvailability;
    protected readonly IDeeplinkService DeeplinkService;

    public ICommand HideConfettiLayoutCommand { get; }
    
    protected IDispatcherTimer ConfettiAnimationTimer;

    private List<ViewModelBase> _dashboardSectionViewModels;

    public List<ViewModelBase> DashboardSectionViewModels
    {
        get => _dashboardSectionViewModels;
        set => SetProperty(ref _dashboardSectionViewModels, value);
    }

    // Children view models
    private DXHeroViewModelBase _heroViewModel;

    public DXHeroViewModelBase HeroViewModel
    {
        get => _heroViewModel;
        protected set => SetProperty(ref _heroViewModel, value);
    }

    private DXClubCapacitySectionViewModelBase _checkInSection;

    public DXClubCapacitySectionViewModelBase CheckInSectionViewModel
    {
        get => _checkInSection;
        protected set => SetProperty(ref _checkInSection, value);
    }

    public override void PageAppearing()
    {
        // Paired with the removal in PageDisappearing, so the handler is attached only while the
        // page is shown.
        GlobalOfflineMode.OnOnlineChanged += RegionChangedHandler;
    }

    public override void PageDisappearing()
    {
        if (ConfettiAnimationTimer != null)
            ConfettiAnimationTimer.Stop();
        GlobalOfflineMode.OnOnlineChanged -= RegionChangedHandler;
    }

    public override void OnPageCleanup()
    {
        _deprecationService.DataFetchCompleted -= RemoteConfigFetchCompleted;
        CleanupSections();
        base.OnPageCleanup();
    }
    
    protected abstract Task RegionChangedHandler();
    
    protected void CleanupSections()
    {
        // The lock keeps two cleanups from walking the list at once; the list is not cleared, so a
        // repeat call cleans the same sections again.
        lock (_sectionsCleanupLock)
        {
            if (_dashboardSectionViewModels is { Count: > 0 })
            {
                foreach (var viewModel in _dashboardSectionViewModels)
                {
                    // Only these four section types get OnPageCleanup; any other view model in the
                    // list is passed over.
                    switch (viewModel)
                    {
                        case DXBenefitsSectionViewModelBase benefitsVm:
                            benefitsVm.OnPageCleanup();
                            break;
                        case DXClubCapacitySectionViewModelBase clubVm:
                            clubVm.OnPageCleanup();
                            break;
                        case DXShowAllButtonViewModel showAllVm:
                            showAllVm.OnPageCleanup();
                            break;
                        case DXVirtualTourViewModelBase virtualTourVm:
                            virtualTourVm.OnPageCleanup();
                            break;
                    }
                }
            }
        }
    }

    protected void RemoteConfigFetchCompleted(object sender, EventArgs e)
    {
        try
        {
            // A member session with home occupancy enabled gets no confetti; guests, and sessions
            // where occupancy is off, go on.
            if (RemoteConfigService.HomePageOccupancyConfig.Enabled &&
                !AppProfile.NotMemberSession)
            {
                return;
            }

            // A missing preference counts as false.
            bool shouldShowConfetti = AppPreferences.ShouldShowConfetti ?? false;

            if (shouldShowConfetti)
            {
                // After showing, the flag is set to the negation of
                // SavedAccessCodeContainsContinue, so it stays true only when that check returns
                // false.
                AppPreferences.ShouldShowConfetti = !PreferencesUtility.SavedAccessCodeContainsContinue();
                OnConfettiAnimationFinish();
            }
        }
        catch (Exception ex)
        {
        }
    }

    private void OnConfettiAnimationFinish()
    {
        // Created once on the application dispatcher and reused by later calls; it fires a single
        // time, five seconds after Start, unless PageDisappearing stops it first.
        if (ConfettiAnimationTimer == null)
            ConfettiAnimationTimer = Microsoft.Maui.Controls.Application.Current.Dispatcher.CreateTimer();
        ConfettiAnimationTimer.Interval = System.TimeSpan.FromSeconds(5);
        ConfettiAnimationTimer.IsRepeating = false;
        ConfettiAnimationTimer.Tick += (s, arg) =>
        {
            Internals.SafeInvokeOnMainThread(() => { }).SafeFireAndForget();
        };
        ConfettiAnimationTimer.Start();
    }
}

public abstract partial class DXDayPassSectionViewModelBase : BaseSectionViewModel
{
    protected readonly IFeatureAvailability _featureAvailability;

    private readonly int _positionOnScreen;

    public ICommand OpenDayPassCommand { get; }

    public override string TrackingScreenName => _trackingScreenName;
}
