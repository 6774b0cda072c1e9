/*
 * Builds the survey's email input layout and attaches the email validation behaviors supplied by
 * SurveyEmailItem to its EmailField.
 */
using BradeNor.Features.Workouts.SaveWorkout.ViewModels;
using BradeNor.Extensions;

namespace BradeNor.Features.Workouts.SaveWorkout.Views;

public partial class SurveyEmailView : VerticalStackLayout
{
	#region Constructors

	public SurveyEmailView()
	{
		InitializeComponent();

		EmailField.AddBehaviors(SurveyEmailItem.CreateEmailValidationBehaviors());
	}

	#endregion
}
