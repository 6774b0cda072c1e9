using System.Windows.Input;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Models;
using LORVINOR.Utilities;
using BradeNor.Workouts.Tutorials;
using BradeNor.Workouts.WorkoutsList;

namespace BradeNor.Workouts.Landing.ViewModels;

/// <summary>
/// The workouts landing: its rows of workouts (each opens its cards and all its workouts), the quick
/// filters, the filter, the tutorials and the section of more entries below.
/// </summary>
public abstract partial class WorkoutsMainViewModelBase
{
    protected WorkoutsMainViewModelBase(IWorkoutsService workoutsService)
    {
        WorkoutsService = workoutsService;
        SelectCardCommand = new Command<PredefinedRoutineViewModel>(card => _ = WorkoutsNavigation.OpenWorkoutAsync(card.Routine));
        SeeCategoryCommand = new Command<WorkoutCollectionViewModel>(row => _ = SeeCategoryAsync(row));
        SeeMoreCommand = new Command(SeeMoreHandler);
        RefreshCommand = new Command(async () =>
        {
            IsRefreshing = true;
            await GetData(true);
            IsRefreshing = false;
        });
        FilterCommand = new Command(() => _ = WorkoutsNavigation.OpenFilterAsync(UserInterestManager.GetHomeL3Filters()));
        TutorialsCommand = new Command(() => _ = Navigation.PushAsync(new TutorialListPage()));
        QuickFilter = new WorkoutQuickFilterCollectionViewModel(new Command<WorkoutQuickFilterViewModel>(SelectQuickFilter));
        PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(CollectionsToDisplay))
                OnCollectionsShown(CollectionsToDisplay);
        };
    }

    protected IWorkoutsService WorkoutsService { get; }

    /// <summary>
    /// What decides how the landing's rows show their cards: the member's plan and the kind of workouts.
    /// </summary>
    public MainWorkoutsCollection WorkoutCollection { get; } = new();

    /// <summary>
    /// Whether the member is on the free plan, whose premium workouts are locked.
    /// </summary>
    public bool IsFreePlan => TrainerManager.FreemiumEnabled;

    public bool IsPremiumIntroWorkouts { get; protected set; }

    public bool IsCardioWorkouts { get; protected set; }

    /// <summary>
    /// Each row's "see all" opens all the row's workouts.
    /// </summary>
    protected virtual void OnCollectionsShown(IEnumerable<WorkoutCollectionViewModel> rows)
    {
        foreach (var row in rows ?? [])
            row.SeeAllCommand = SeeCategoryCommand;
    }

    protected WorkoutsMoreSectionViewModelBase GetMoreSectionViewModel() => new WorkoutsMoreSectionViewModel(SeeMoreCommand, TutorialsCommand);

    /// <summary>
    /// The workouts of the row (the collection it shows), in the list.
    /// </summary>
    async Task SeeCategoryAsync(WorkoutCollectionViewModel row)
    {
        var collection = _workouts?.Collections.FirstOrDefault(c => c.Name == row.DisplayName);
        if (collection is not null)
            await WorkoutsNavigation.OpenListAsync(collection.Id, collection.Name, new() { [GroupType.Category] = [collection.Id] });
    }

    /// <summary>
    /// A quick filter narrows the workouts to a part of the body; all workouts shows them unfiltered,
    /// and the tutorials open their list.
    /// </summary>
    void SelectQuickFilter(WorkoutQuickFilterViewModel chip)
    {
        var focusArea = chip.Type switch
        {
            QuickFilterType.AbsCore => "Abs & core",
            QuickFilterType.FullBody => "Full body",
            QuickFilterType.UpperBody => "Upper body",
            QuickFilterType.LowerBody => "Lower body",
            QuickFilterType.MindBody => "Mind & body",
            _ => null
        };
        if (chip.Type == QuickFilterType.Tutorials)
            TutorialsCommand.Execute(null);
        else
            _ = WorkoutsNavigation.OpenListAsync(null, chip.Text, focusArea is null ? null : new() { [GroupType.FocusArea] = [focusArea] });
    }
}

/// <summary>
/// How the landing's rows show their cards: locked for a member on the free plan, as premium intro
/// workouts, or as cardio ones.
/// </summary>
public class MainWorkoutsCollection
{
    public bool IsFreePlan { get; set; }

    public bool IsPremiumIntroWorkouts { get; set; }

    public bool IsCardioWorkouts { get; set; }
}
