using LORVINOR.Models;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;

public partial class WorkoutCollectionViewModel
{
    /// <summary>
    /// A landing row: its title, its cards, and when it was made.
    /// </summary>
    public WorkoutCollectionViewModel(string displayName, bool hasBackButton, List<PredefinedRoutineViewModel> routines, DateTime createdAt)
    {
        this.displayName = displayName;
        HasBackButton = hasBackButton;
        this.routines = routines;
        DisplayedRoutines = routines;
        CreatedAt = createdAt;
        Collection = new SmartObservableCollection<PredefinedRoutine>(routines.Select(r => r.Routine));
    }

    public bool HasBackButton { get; }

    public DateTime CreatedAt { get; }

    /// <summary>
    /// The row's kind: the workouts picked for the member, or none.
    /// </summary>
    public BindableValue<object> CollectionType { get; } = new();

    /// <summary>
    /// The workouts of the row.
    /// </summary>
    public SmartObservableCollection<PredefinedRoutine> Collection { get; }

    /// <summary>
    /// Opens all the workouts of the row.
    /// </summary>
    public System.Windows.Input.ICommand SeeAllCommand { get; set; }
}
