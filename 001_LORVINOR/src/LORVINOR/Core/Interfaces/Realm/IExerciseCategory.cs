namespace LORVINOR.Core.Interfaces.Realm
{
    /// <summary>
    /// A category of exercises as the app's local database keeps it.
    /// </summary>
    public interface IExerciseCategory
    {
        int ExerciseCategoryId { get; }
    }
}
