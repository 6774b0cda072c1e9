using PF.Models.DTO.PFX;

namespace BradeNor.Workouts.ProgramDetails.ViewModels;

public partial record ProgramWorkoutParameter
{
    /// <summary>
    /// The workout as the program lists it, with the program and the workout in full.
    /// </summary>
    public PfxProgramWorkout Workout { get; init; }

    /// <summary>
    /// Zero-based.
    /// </summary>
    public int IndexInProgram { get; init; }

    public int TotalWorkoutsInProgram { get; init; }
}
