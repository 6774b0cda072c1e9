/*
 * Workouts list page that builds its view model from a collection, category and filters, and
 * records a screen view.
 */
using LORVINOR.Forms;
using BradeNor.Workouts.ProgramDetails.ViewModels;
using BradeNor.Workouts.WorkoutsList.ViewModels;
using System.Diagnostics.CodeAnalysis;
using LORVINOR.Core.Models;

namespace BradeNor.Workouts.WorkoutsList.Views;

public partial class WorkoutsPage : ContentPageWithLoaderBase
{
	public WorkoutsPage(string collectionId = null, string categoryName = null, Dictionary<GroupType, List<string>> filters = null, string trackingScreenName = null)
	{
		// Null arguments become empty strings and an empty dictionary before the view model is
		// built; a null tracking name falls back to the default screen name.
		collectionId ??= "";
		categoryName ??= "";
		filters ??= [];
		
		InitializeComponent();
		BindingContext = new WorkoutsViewModel(collectionId, categoryName, filters);
		TrackingHelper.ActiveTrackerService.ScreenView(new ScreenViewData(trackingScreenName ?? TrackingScreen.Default.Name, title: Title));
	}
}
