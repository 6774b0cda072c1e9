using LORVINOR.Models;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The exercises screen: the tutorials of the exercises.
    /// </summary>
    public class ExerciseManager : BradeNor.Workouts.Tutorials.TutorialListPage
    {
    }

    /// <summary>
    /// The exercise's video, played as its tutorial is.
    /// </summary>
    public class ExerciseVideoPopup(ExerciseVideo video) : VideoPlayerPage(new WorkoutVideoItemViewModel(video).VideoModel)
    {
    }
}
