using LORVINOR.Models;

namespace LORVINOR.Forms.DX.Workouts;

/// <summary>
/// The categories the workouts filter offers.
/// </summary>
public static class WorkoutCategory
{
    /// <summary>
    /// Whether the name is one of the workouts filter's workout types (its groups come with the library's workouts).
    /// </summary>
    public static bool IsDxCategoryFilterName(string name) =>
        BuyTab.Groups.FirstOrDefault(g => g.GroupType == GroupType.ClassType)?.Items.Any(i => i.Name == name) ?? false;
}
