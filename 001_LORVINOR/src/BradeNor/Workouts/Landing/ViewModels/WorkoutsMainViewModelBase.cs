/*
 * Abstract base for the workouts landing page. Subclasses supply the data through GetWorkouts.
 * Each time the page appears, GetData fetches the workouts and drops collections that have no
 * routines. It wraps each remaining routine in a card view model that shares SelectCardCommand,
 * then replaces CollectionsToDisplay and MoreSection. The shared _appearingLoad task makes sure
 * only one appearing load runs at a time.
 */
using System.Windows.Input;
using LORVINOR;
using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using LORVINOR.Models;
using LORVINOR.Utilities;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;

namespace BradeNor.Workouts.Landing.ViewModels;

public abstract partial class WorkoutsMainViewModelBase : LORVINOR.Forms.ViewModelBase
{
    protected HugeWorkouts _workouts;
    protected bool _firstAppear;

    protected List<WorkoutCollectionViewModel> _collections;

    private bool _moreContentOpened;
    
    private ThreadSafeSmartObservableCollection<WorkoutCollectionViewModel> _collectionsToDisplay;
    private WorkoutQuickFilterCollectionViewModelBase _quickFilter;
    private WorkoutsMoreSectionViewModelBase _moreSection;
    private bool _isRefreshing;
    private bool _isLoadingMore;
    /// <summary>
    /// Holds the most recent load started by PageAppearing. PageAppearing checks whether it has
    /// completed before starting another.
    /// </summary>
    private Task _appearingLoad;

    /// <summary>
    /// The flag is passed straight through from GetData. Loads started from PageAppearing always
    /// pass false.
    /// </summary>
    protected abstract Task<HugeWorkouts> GetWorkouts(bool isNeedForceUpdate);
    
    #region Commands

    public ICommand SeeMoreCommand { get; }
    public ICommand RefreshCommand { get; }
    public ICommand SeeCategoryCommand { get; }
    public ICommand SelectCardCommand { get; }
    
    public virtual ICommand FilterCommand { get; }

    #endregion

    #region Public Properties

    public bool IsLoadingMore
    {
        set => SetField(ref _isLoadingMore, value);
    }

    public bool IsRefreshing
    {
        get => _isRefreshing;
        set => SetField(ref _isRefreshing, value);
    }

    public DXAvatarViewModelBase AvatarViewModel { get; protected set; }

    public WorkoutQuickFilterCollectionViewModelBase QuickFilter
    {
        get => _quickFilter;
        protected set => SetField(ref _quickFilter, value);
    }
    
    public WorkoutsMoreSectionViewModelBase MoreSection
    {
        get => _moreSection;
        protected set => SetField(ref _moreSection, value);
    }

    public ThreadSafeSmartObservableCollection<WorkoutCollectionViewModel> CollectionsToDisplay
    {
        get => _collectionsToDisplay;
        set => SetField(ref _collectionsToDisplay, value);
    }

   
    public bool MoreContentOpened
    {
        set => SetField(ref _moreContentOpened, value);
    }

    #endregion

    public override void PageAppearing()
    {
        // An exception thrown by GetData is caught and written out, and an appearance while a
        // load is still running does not start a second one.
        if (_appearingLoad != null && !_appearingLoad.IsCompleted)
            return;
        // The task is stored right away, so a second appearance before it completes sees
        // IsCompleted as false and returns.
        _appearingLoad = LoadOnAppearing();
    }

    private async Task LoadOnAppearing()
    {
        try
        {
            // The appearing load never asks for a forced update.
            await GetData(false);
        }
        catch (System.Exception e)
        {
            // The failure is only written to debug output. If GetWorkouts throws, the earlier
            // collections and more section stay as they were.
            System.Diagnostics.Debug.WriteLine(e);
        }
    }

    /// <summary>
    /// Returns false by default; subclasses can override it.
    /// </summary>
    public virtual bool IsGetStartedVisible => false;

    #region Protected Methods

    protected virtual void SeeMoreHandler()
    {
    }

    #endregion

    public override void OnPageCleanup()
    {
    }

    public ICommand GetStartedCommand
    {
        get;
    }
    
    public ICommand TutorialsCommand
    {
        get;
    }
    
    #region Private Methods
    
    private async Task GetData(bool isNeedForceUpdate)
    {
        var workouts = await GetWorkouts(isNeedForceUpdate);
        _workouts = workouts;

        // Collections with no routines are removed. For example, A with 3 routines and B with 0
        // leaves only A.
        var filteredCollections = new List<HugeWorkoutCollection>(
            _workouts.Collections.Where(c => c.Routines.Any())
        );
        // A new collection instance replaces the old one instead of being edited in place, so the
        // property setter raises its change notification.
        CollectionsToDisplay = new ThreadSafeSmartObservableCollection<LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent.WorkoutCollectionViewModel>(
            filteredCollections.Select(c => new LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent.WorkoutCollectionViewModel(
                c.Name,
                c.HasBackButton,
                c.Routines.Select(r => new PredefinedRoutineViewModel(r, SelectCardCommand)).ToList(),
                c.CreatedAt)));
        // The more section is rebuilt after the collections on every successful load.
        MoreSection = GetMoreSectionViewModel();
    }
    
    #endregion
}
