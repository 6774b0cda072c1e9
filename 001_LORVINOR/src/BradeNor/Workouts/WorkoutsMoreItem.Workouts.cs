namespace BradeNor.Workouts;

/// <summary>
/// The entries of the landing's "more" section that open a list of the member's own workouts, by the
/// key the section selects them with.
/// </summary>
public partial class WorkoutsMoreItem
{
    public const string MyWorkouts = nameof(MyWorkouts);
    public const string HistoricalLibrary = nameof(HistoricalLibrary);
    public const string QuickStart = nameof(QuickStart);
    public const string MyActivityLogs = nameof(MyActivityLogs);
    public const string Calendar = nameof(Calendar);
    public const string WorkoutHistory = nameof(WorkoutHistory);
    public const string RecentlyEdited = nameof(RecentlyEdited);
    public const string BulkUploadWorkouts = nameof(BulkUploadWorkouts);
    public const string FavoriteTrainings = nameof(FavoriteTrainings);
}
