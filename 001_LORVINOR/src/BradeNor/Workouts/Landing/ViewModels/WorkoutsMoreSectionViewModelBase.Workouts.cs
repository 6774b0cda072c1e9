using System.Windows.Input;
using LORVINOR.Forms.DX.Workouts;

namespace BradeNor.Workouts.Landing.ViewModels;

public partial class WorkoutsMoreSectionViewModelBase
{
    readonly ICommand _seeMoreCommand;
    readonly ICommand _tutorialsCommand;

    /// <summary>
    /// The section below the landing's rows: the member's own workouts (through the landing's "see
    /// more"), the tutorials and the informational library.
    /// </summary>
    public WorkoutsMoreSectionViewModelBase(ICommand seeMoreCommand, ICommand tutorialsCommand)
    {
        _seeMoreCommand = seeMoreCommand;
        _tutorialsCommand = tutorialsCommand;
        EducationVisible = true;
        SelectEducationCommand = new Command(() => _ = WorkoutsNavigation.OpenInformationalLibraryAsync());
        FillWorkoutItems();
        _ = AddProgramsAsync();
    }

    /// <summary>
    /// Each program of the library gets an entry that opens it.
    /// </summary>
    async Task AddProgramsAsync()
    {
        var programs = await DependencyContainer.Resolve<LORVINOR.Core.IPFX>().GetPrograms();
        if (!programs.HasValue || programs.Response.Count == 0)
            return;
        WorkoutMoreItems = [.. WorkoutMoreItems, .. programs.Response.Select(p => new WorkoutsMoreItem
        {
            Title = p.ProgramName,
            AutomationId = p.PFXClassTypeExternalId.ToString("N"),
            Command = new Command(() => _ = WorkoutsNavigation.OpenProgramAsync(p.PFXClassTypeExternalId.ToString("N"), p.ProgramName))
        })];
    }

    /// <summary>
    /// The entry the landing's "see more" opens.
    /// </summary>
    public BindableValue<string> SelectedMoreItem { get; } = new();

    public MyWorkoutsCollectionViewModel MyWorkoutsCollection { get; } = new();

    ICommand SelectMoreItemCommand(string item) => new Command(() =>
    {
        SelectedMoreItem.Value = item;
        _seeMoreCommand?.Execute(null);
    });
}

/// <summary>
/// The member's own workouts: whether they can be picked from a selector.
/// </summary>
public class MyWorkoutsCollectionViewModel
{
    public BindableValue<bool> HasItemSelectorControls { get; } = new(true);
}
