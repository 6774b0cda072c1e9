/*
 * Drives the tabbed home screen. A footer tap goes through TabChangedHandler, which logs the tap
 * and then sets CurrentTab, and the setter tells every tab in Tabs whether it is now selected. A
 * stopwatch runs from page appearance until the page disappears. Notification counts are fetched
 * only for authenticated users, and failures are logged rather than thrown.
 */
using System.Diagnostics;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;
using BradeNor.Workouts.Landing.ViewModels;
using LORVINOR.Forms.DX.MyJourney;
using BradeNor.Home.Utils;

namespace BradeNor.Home.ViewModels;

public partial class HomeViewModel : ViewModelBase
{
    private readonly bool _authenticated;
    private Stopwatch? _backButtonStopwatch;
    private readonly IDeeplinkService _deeplinkService;
    private readonly INotificationCounterService _notificationCounterService;
    private readonly IAppInboxService _appInboxService;

    private readonly Dictionary<HomeTabs, TabViewModel> _tabs;
    private HomeTabs _currentTab;

    public ICommand TabChangedCommand { get; }

    public override string TrackingScreenName { get; }

    public Dictionary<HomeTabs, TabViewModel> Tabs => _tabs;

    public HomeTabs CurrentTab
    {
        get => _currentTab;
        set
        {
            // Setting the same tab again does nothing: there is no change notification and no
            // select or unselect call.
            if (_currentTab == value)
            {
                return;
            }

            _currentTab = value;
            OnPropertyChanged();

            // Every other tab receives OnTabUnselected. If the new tab has no entry in the
            // dictionary, every tab ends up unselected.
            foreach (var kvp in Tabs)
            {
                if (kvp.Key == value)
                {
                    kvp.Value.OnTabSelected();
                }
                else
                {
                    kvp.Value.OnTabUnselected();
                }
            }
        }
    }
    public DXDashboardViewModelBase HomeTabViewModel { get; }
    public WorkoutsMainViewModelBase WorkoutsTabViewModel { get; }
    public DXMyJourneyMainViewModelBase MyJourneyTabViewModel { get; }

    public override void PageAppearing()
    {
        // ??= keeps an existing stopwatch running if PageAppearing fires twice with no
        // disappearance in between.
        _backButtonStopwatch ??= Stopwatch.StartNew();
    }
    
    public override void PageDisappearing()
    {
        _backButtonStopwatch?.Stop();
        // Cleared so that the next appearance starts timing from zero.
        _backButtonStopwatch = null;
    }

    public override void OnPageCleanup()
    {
    }
    
    private void TabChangedHandler(LORVINOR.Core.HomeTabs tab)
    {
        // Tracking runs before the assignment, so a tap on the tab that is already selected is
        // still logged, even though the setter then does nothing.
        HomeAnalyticsHelper.TrackNavFooter(tab.ToString(), TrackingScreenName);
        CurrentTab = tab;
    }
    
    private async Task FetchNotificationCount()
    {
        if (!_authenticated)
        {
            return;
        }
        int count;
        try
        {
            count = await _notificationCounterService.GetNotificationCount();
        }
        catch (Exception exception)
        {
            Logger.LogException(exception);
            return;
        }

    }
}

/// <summary>
/// Base for each home tab. Its selection hooks do nothing unless a tab overrides them.
/// </summary>
public abstract class TabViewModel : ViewModelBase
{
    public virtual string TrackingScreenCategory { get; }

    public virtual AnalyticsProperties TrackingScreenProperties { get; }

    public virtual void OnTabSelected()
    {
    }

    public virtual void OnTabUnselected()
    {
    }
}
