/*
 * Checks the workout filter and the list filter against a fixed four-workout library, with no app
 * run involved. Filter matches against the chip groups set on the static BuyTab.Groups. It keeps a
 * workout only if, in every group given a non-empty pick, the workout matches at least one picked
 * chip. L3Filter is applied to each workout wrapped in a PredefinedRoutineViewModel.
 */
using BradeNor.Workouts.WorkoutsList;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Models;

namespace LORVINOR.Tests;

/// <summary>
/// The rules the workouts filter and list narrow the library by.
/// </summary>
public class WorkoutRuleTests
{
    /// <summary>
    /// Builds a routine whose name is its id and whose class type is always "Strength", so the
    /// assertions can compare ids.
    /// </summary>
    static PredefinedRoutine Workout(string id, string focus, string level, int minutes, params string[] equipment) =>
        new() { Id = id, Name = id, FocusArea = focus, Level = level, TotalDuration = minutes, Equipment = [.. equipment], ClassType = "Strength" };

    static readonly List<PredefinedRoutine> Library =
    [
        Workout("starter", "Full body", "Beginner", 20),
        Workout("upper", "Upper body", "Intermediate", 30, "Dumbbells"),
        Workout("glutes", "Lower body", "Advanced", 40, "Dumbbells", "Bench"),
        Workout("core", "Abs & core", "Beginner", 15, "Mat"),
    ];

    [Fact]
    public void Picked_chips_let_through_the_workouts_matching_one_chip_of_every_group()
    {
        // The level chip is named by its JSON text and matches a workout through its Values, which
        // here hold "Beginner". Being static, these groups are shared with any other test that
        // sets them.
        BuyTab.Groups =
        [
            new() { Key = "Equipments", GroupType = GroupType.Equipment, Items = [new() { Name = "Dumbbells" }, new() { Name = "Mat" }] },
            new() { Key = "WorkoutFocus", GroupType = GroupType.FocusArea, Items = [new() { Name = "Upper body" }, new() { Name = "Abs & core" }] },
            new() { Key = "ExerciseType", GroupType = GroupType.Level, Items = [new() { Name = "{\"MinDifficulty\":1}", Values = ["Beginner"] }] },
        ];
        var behaviour = new WorkoutFilterBehaviour();

        var either = behaviour.Filter(Library, new() { [GroupType.Equipment] = ["Dumbbells", "Mat"] });
        var both = behaviour.Filter(Library, new() { [GroupType.Equipment] = ["Dumbbells", "Mat"], [GroupType.FocusArea] = ["Upper body", "Abs & core"] });
        // The empty equipment pick excludes nothing, so only the level decides: the two Beginner
        // workouts pass.
        var byLevel = behaviour.Filter(Library, new() { [GroupType.Level] = ["{\"MinDifficulty\":1}"], [GroupType.Equipment] = [] });
        // "upper" is the only Upper body workout, and it is Intermediate, so both groups together
        // match nothing.
        var none = behaviour.Filter(Library, new() { [GroupType.FocusArea] = ["Upper body"], [GroupType.Level] = ["{\"MinDifficulty\":1}"] });

        Assert.Equal(["upper", "glutes", "core"], either.Select(w => w.Id));
        Assert.Equal(["upper", "core"], both.Select(w => w.Id));
        Assert.Equal(["starter", "core"], byLevel.Select(w => w.Id));
        Assert.Empty(none);
    }

    [Fact]
    public void The_list_takes_a_length_as_the_longest_and_a_difficulty_as_a_level()
    {
        // Length 20 keeps starter (20) and core (15). Intensity 1 keeps only the Beginner
        // workouts.
        var filter = new L3Filter { Length = [20], Intensity = [1] };
        // The largest length, 45, covers all four durations. All four are "Strength", so the
        // Benefits pick keeps them too.
        var longer = new L3Filter { Length = [30, 45], Benefits = ["Strength"] };

        Assert.Equal(["starter", "core"], Library.Where(w => filter.Apply(new PredefinedRoutineViewModel(w))).Select(w => w.Id));
        Assert.Equal(["starter", "upper", "glutes", "core"], Library.Where(w => longer.Apply(new PredefinedRoutineViewModel(w))).Select(w => w.Id));
    }
}
