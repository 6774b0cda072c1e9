/*
 * Builds the workout filter screen from the loaded workouts and the current picks. The constructor
 * copies the picks and asks a WorkoutFilterBehaviour made from the trainers for its groups. It
 * turns each group that has items into a box of chips ordered by Order, checks the chips already
 * picked, and shows how many workouts the picks leave.
 */
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Models;
using LORVINOR.Utilities;

namespace LORVINOR.Forms;

public partial class HugeWorkoutFilterViewModel
{
    /// <summary>
    /// The filter over the loaded workouts: its groups of chips (those the backend has chips for),
    /// with the picks already applied checked; applying hands the picks to the action.
    /// </summary>
    public HugeWorkoutFilterViewModel(IWorkoutsService workoutsService, List<PredefinedRoutine> loadedWorkouts,
        Dictionary<GroupType, List<string>> selectedFilters, List<TrainerModel> trainers,
        Func<Dictionary<GroupType, List<string>>, List<TrainerModel>, Task> applyNavigationAction)
    {
        _workoutsService = workoutsService;
        // A null workout list becomes empty, so the closing count gives 0 instead of failing.
        _loadedWorkouts = loadedWorkouts ?? [];
        // A null dictionary becomes empty. Each list is copied, so toggling chips here leaves the
        // caller's lists untouched until the picks are applied.
        _selectedFilters = (selectedFilters ?? new()).ToDictionary(f => f.Key, f => f.Value.ToList());
        _trainers = trainers;
        _applyNavigationAction = applyNavigationAction;
        _filterBehaviour = new WorkoutFilterBehaviour(trainers);
        // The command is read once, and the same instance goes to every chip in every group.
        var clicked = FilterClickedCommand;
        FilterGroupItems = new SmartObservableCollection<HugeWorkoutFilterGroupBoxViewModel>(_filterBehaviour.Filters
            .Where(g => g.Items.Count > 0)
            .Select(g => new HugeWorkoutFilterGroupBoxViewModel(g.Items.OrderBy(i => i.Order).Select(i => new HugeFilterChipViewModel(g.GroupType, clicked)
            {
                Name = i.DisplayName,
                DisplayName = i.DisplayName,
                KeyTagValue = i.Name,
                Icon = i.Icon,
                Weight = i.Weight,
                IsChecked = _selectedFilters.TryGetValue(g.GroupType, out var picked) && picked.Contains(i.Name)
            }).ToList(), g.GroupType, GetType().Name)
            {
                // Each box takes its column limit from its group.
                MaxColumnCount = g.MaxColumn
            }));
        // The starting count uses the copied picks; for example, with 40 loaded workouts of which
        // 12 match the picks, the count is 12.
        UpdateResults(_loadedWorkouts.FilterAndSort(_selectedFilters).Count());
    }
}
