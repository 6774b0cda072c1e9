namespace BradeNor.Workouts.WorkoutDetails.ViewModels.V2.TextBased;

public partial class TutorialsSequenceViewModel
{
    bool _isExpanded = true;

    /// <summary>
    /// Whether the sequence shows its exercises.
    /// </summary>
    public bool IsExpanded
    {
        get => _isExpanded;
        set => SetProperty(ref _isExpanded, value);
    }
}
