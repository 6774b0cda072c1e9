namespace LORVINOR.Models
{
    /// <summary>
    /// Workouts as a link's list shows them: its title, how many, and what it lists.
    /// </summary>
    public class WorkoutsDX<T>
    {
        public string Title { get; set; }

        public List<T> ContentList { get; set; } = new();

        public int TotalCount => ContentList.Count;
    }

    /// <summary>
    /// A category of the library (one of its collections) as a list a link can open.
    /// </summary>
    public class WorkoutCategoryList
    {
        public HugeWorkoutCollection Category { get; set; }
    }

    /// <summary>
    /// The workouts a link asks the list to show, under its title.
    /// </summary>
    public class PlayerReferredFromDeeplink
    {
        public string Title { get; set; }

        public List<PredefinedRoutine> ContentList { get; set; }
    }
}
