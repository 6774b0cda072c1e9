/*
 * Builds the workout details page from a routine id and optional program context. It records a
 * screen view tagged with the routine id, the title and the workout category, and applies window
 * insets to the root layout.
 */
using LORVINOR.Forms;
using BradeNor.Workouts.ProgramDetails.ViewModels;
using BradeNor.Workouts.WorkoutDetails.ViewModels;
using BradeNor.Workouts.WorkoutDetails.ViewModels.V2;

namespace BradeNor.Workouts.WorkoutDetails.Views.V2;

public partial class WorkoutDetailsPage : ContentPageWithLoaderBase
{
	public WorkoutDetailsPage(string routineId, 
		string workoutCategoryForTracking = null, 
		ProgramWorkoutParameter programWorkout = null, 
		Action<ContentPageBase> onSaveCallback = null,
		WorkoutCompleteFlow flow = WorkoutCompleteFlow.Workout)
	{
		InitializeComponent();
		BindingContext = CreateViewModel(routineId, programWorkout);

		// A null workoutCategoryForTracking is sent as an empty string, so the parameter is always
		// present.
		TrackingHelper.ActiveTrackerService.ScreenView(
			new ScreenViewData(WorkoutScreen.WorkoutDetailPage.Name,
				WorkoutScreen.WorkoutDetailPage.Path).AddAdditionalParameter("Sourceitemid", routineId).AddAdditionalParameter("sourceitemtitle", TitleText)
			.AddAdditionalParameter(TrackingParameter.VideoWorkoutTypeParameterName, workoutCategoryForTracking ?? ""),
			DataType.Routine);
	}
	
	protected override void OnWindowInsetsChanged(Thickness inset)
	{
		// Insets are applied only when the bottom inset is 0, and the bottom padding is then set
		// to 0. Any other bottom inset leaves the existing padding unchanged.
		if (inset.Bottom == 0)
			Root.Padding = new Thickness(inset.Left, inset.Top, inset.Right, 0);
	}
}
