/*
 * Base for the check-in section view models, exposing a view state plus activity dashboard and
 * celebrations child view models as bindable properties; subclasses supply Init.
 */
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Models;
using BradeNor;
using BradeNor.Services;

namespace LORVINOR.Forms.DX.MyJourney;

public abstract partial class DXMyJourneyCheckInViewModelBase : ViewModelBase
{
    private ContentViewState _viewState;

    private DXMyJourneyActivityDashboardViewModelBase? _activityDashboard;

    private DXMyJourneyCelebrationsViewModelBase? _celebrations;

    protected abstract Task Init();

    public ContentViewState ViewState
    {
        get => _viewState;
        set => SetProperty(ref _viewState, value);
    }

    public DXMyJourneyActivityDashboardViewModelBase? ActivityDashboard
    {
        get => _activityDashboard;
        set => SetProperty(ref _activityDashboard, value);
    }

    /// <summary>
    /// Typed as the celebrations base, so either celebrations view model shown here can be
    /// assigned.
    /// </summary>
    public DXMyJourneyCelebrationsViewModelBase? Celebrations
    {
        get => _celebrations;
        set => SetProperty(ref _celebrations, value);
    }
}
