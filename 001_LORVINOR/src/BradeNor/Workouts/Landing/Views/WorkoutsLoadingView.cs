/*
 * LoadingIndicator subclass with an empty constructor and no added behaviour.
 */
using LORVINOR.Forms;

namespace BradeNor.Workouts.Landing.Views;

public class WorkoutsLoadingView : LoadingIndicator
{
	public WorkoutsLoadingView()
	{
	}
}
