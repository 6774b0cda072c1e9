/*
 * Subclass of LoadingIndicator with an empty constructor and no members of its own.
 */
using LORVINOR.Forms;

namespace BradeNor.Workouts.Tutorials
{
    public class TutorialsListLoadingView : LoadingIndicator
    {
        public TutorialsListLoadingView()
        {
        }
    }
}
