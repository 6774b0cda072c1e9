namespace LORVINOR.Models
{
    /// <summary>
    /// Whether a workout a link names may be done now: how many tries are left today and this week (none kept: no limit).
    /// </summary>
    public class WorkoutInventory
    {
        public bool IsValid { get; set; }

        public int? RemainingAttemptsDay { get; set; }

        public int? RemainingAttemptsWeek { get; set; }

        public PredefinedRoutine Workout { get; set; }

        public string AppCallback { get; set; }
    }

    /// <summary>
    /// The workout a link opens after its check, and where to return to.
    /// </summary>
    public class PlayerReferredFromValidation
    {
        public PredefinedRoutine Workout { get; set; }

        public string AppCallback { get; set; }
    }
}
