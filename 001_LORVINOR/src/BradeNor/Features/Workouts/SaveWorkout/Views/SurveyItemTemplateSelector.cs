/*
 * Holds two data templates for survey items, one for vote rows and one for email rows. Each
 * template builds a new view every time it is instantiated.
 */
using BradeNor.Features.Workouts.SaveWorkout.ViewModels;
using BradeNor.Features.Workouts.SaveWorkout.Views;

namespace BradeNor.Features.Workouts.SaveWorkout.Views;

public partial class SurveyItemTemplateSelector : DataTemplateSelector
{
	private readonly DataTemplate VoteTemplate;
	private readonly DataTemplate EmailTemplate;

	#region Constructors

	public SurveyItemTemplateSelector()
	{
		VoteTemplate = new DataTemplate(() => new SurveyVoteView());

		EmailTemplate = new DataTemplate(() => new SurveyEmailView());
	}

	#endregion
}
