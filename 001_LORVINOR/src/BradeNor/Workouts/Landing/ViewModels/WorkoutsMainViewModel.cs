/*
 * Extends the base workouts view model with a recommended-list refresh, page cleanup, and
 * more-section navigation. A RecommendedWorkoutsChangedMessage hands its routines to
 * UpdateWorkoutsForYou, which falls back to a string list saved in preferences when the routines
 * are null. SeeMoreHandler builds title parameters from the selected more item. It then pushes
 * either a quickstart root page or a routines root page onto the Shell navigation stack.
 */
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Core;
using LORVINOR.Models;
using BradeNor.Workouts.Landing.Views;

namespace BradeNor.Workouts.Landing.ViewModels;

public partial class WorkoutsMainViewModel : WorkoutsMainViewModelBase
{
	private void RecommendedWorkoutsChanged(
		object recipient,
		RecommendedWorkoutsChangedMessage message)
	{
		this.UpdateWorkoutsForYou(message.RecommendedWorkouts);
	}

	public override void OnPageCleanup()
	{
		base.OnPageCleanup();

		// The clear is queued on the main thread, so it runs after this method returns rather than
		// inline.
		MainThread.BeginInvokeOnMainThread(this.WorkoutCollections.Clear);
	}

	protected override async void SeeMoreHandler()
	{
		try
		{
			// More items not listed in the switch get an empty title, and the updated-routines
			// flag is true only for RecentlyEdited.
			var newParameters = new NavigationParameters
				{
					{
						NavigationConstants.PageTitle,
						this.MoreSectionViewModel.SelectedMoreItem.Value switch
						{
							WorkoutsMoreItem.MyWorkouts => Localizations.MyWorkout,
							WorkoutsMoreItem.HistoricalLibrary => Localizations.TrainingTypeHistoricalLibrary,
							WorkoutsMoreItem.QuickStart => Localizations.TrainingTypeQuickStart,
							WorkoutsMoreItem.MyActivityLogs => Localizations.ActivityLog,
							WorkoutsMoreItem.Calendar => Localizations.TrainingTypeCalendar,
							WorkoutsMoreItem.WorkoutHistory => Localizations.TrainingTypeWorkoutHistory,
							WorkoutsMoreItem.RecentlyEdited => Localizations.RecentlyEdited,
							WorkoutsMoreItem.BulkUploadWorkouts => Localizations.TrainingTypeBulkUpload,
							WorkoutsMoreItem.FavoriteTrainings => Localizations.FavoritedWorkouts,
							_ => string.Empty
						}
					},
					{
						RoutinesNavigationConstants.UpdatedRoutinesParameter,
						this.MoreSectionViewModel.SelectedMoreItem.Value is WorkoutsMoreItem.RecentlyEdited
					}
				};

			// Currently if selected more item is My Workouts
			// we need to override navigation type
			// depending on resource type
			if (this.MoreSectionViewModel.SelectedMoreItem.Value is WorkoutsMoreItem.MyWorkouts &&
				MyWorkoutsConstants.SelectedResourceType.Value ==
				ResourceType.CardioTraining)
			{
				// For cardio My Workouts without item selector controls, navigation goes to the
				// quickstart root with the item's enum name as the page name. Otherwise it reaches
				// the routines root tagged as MyWorkouts navigation.
				if (!this.MoreSectionViewModel.MyWorkoutsCollection.HasItemSelectorControls.Value)
				{
					var navigationContext = await this.NavigationService.SetupNavigationContext()
						.SetupRootNavigation("QuickstartRootView",
							new NavigationParameters()
							{
								{
									NavigationConstants.PageName,
									this.MoreSectionViewModel.SelectedMoreItem.Value.ToString()
								}
							});
					await Shell.Current.Navigation.PushAsync(navigationContext.ToPage());

					return;
				}
				else
				{
					newParameters.Add(
						TrainingConstants.NavigationTypeKey,
						TrainingNavigationType.MyWorkouts);
				}
			}

			var context = await this.NavigationService.SetupNavigationContext()
				.SetupRootNavigation("RoutinesRootView", newParameters);
			await Shell.Current.Navigation.PushAsync(context.ToPage());
		}
		catch (Exception exception)
		{
			// Failures are logged and swallowed here, because exceptions thrown from an async void
			// method cannot reach a caller.
			this.LoggingService.Exception("Unable to SelectCategoryCommand workouts more section", exception);
		}
	}

	private void UpdateWorkoutsForYou(List<PredefinedRoutine> routines)
	{
		// Prefers the WorkoutsForYou collection, otherwise the RecommendedTrainings one; if
		// neither exists, the clear and add are skipped.
		var collectionViewModel =
			this.WorkoutCollections.FirstOrDefault(
				x => x.CollectionType.Value is TabViewTypes.WorkoutsForYou) ??
			this.WorkoutCollections.FirstOrDefault(
				x => x.CollectionType.Value is ControlCollectionType.RecommendedTrainings);

		collectionViewModel?.Collection.Clear();

		// Sources are tried in this order: the message routines, then saved preference keys
		// matched against all items currently in every collection, then an empty list. The
		// snapshot is taken after the Clear, so the target collection contributes none of its own
		// items.
		collectionViewModel?.Collection.AddRange(
			routines ??
			Preferences.Get(PreferenceKeys.Workouts.RecommendedTrainings, default(List<string>))?.GetForYouWorkouts(
				allWorkouts: [.. this.WorkoutCollections.SelectMany(x => x.Collection)]) ??
			[]);

		this.CheckEmptyList(collectionViewModel);
	}
}
