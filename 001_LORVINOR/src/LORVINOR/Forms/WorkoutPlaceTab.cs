/*
 * Tabs for where a workout happens: Gym (0) or Other.
 */
namespace LORVINOR.Forms
{
    public enum WorkoutPlaceTab
    {
        Gym,
        Other
    }
}
