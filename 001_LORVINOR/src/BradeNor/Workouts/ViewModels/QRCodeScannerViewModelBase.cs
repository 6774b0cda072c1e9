/*
 * Routes link intents to pages and returns true when an intent was handled. Class searches open
 * the class events page modally, and primary navigation intents navigate only for the Start item.
 * Workout links are resolved through qrDeepLinkService, tracked by TrackExercise, and then opened
 * on the UI dispatcher as a streaming or offline details page. A failed workout lookup shows a
 * generic alert and returns false, as does any unrecognized intent.
 */
using System.Runtime.CompilerServices;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.Upgrade;
using LORVINOR.Models;
using BradeNor.Workouts.WorkoutDetails.Views.V2;
using PF.Models;
using PF.Models.DTO.PFX;
using PF.Analytics;
using Serilog;

namespace BradeNor.Workouts.ViewModels;

public abstract partial class QRCodeScannerViewModelBase : ViewModelBase
{
	/// <summary>
	/// Resolves a workout id from a link into an exercise video response and must be assigned
	/// before a workout link intent is handled.
	/// </summary>
	private IQRCodeDeepLinkService qrDeepLinkService;

	private async Task<bool> HandleLinkIntentAsync(LinkIntent intent)
	{
		var navigationService = this.GetNavigationService();
		// Builds the class search query from the intent, wrapping its single exercise in an array.
		if (intent is ClassSearchIntent classSearch)
		{
			var content = new Dictionary<string, object>()
			{
				[ContentPageBase.USE_MODAL_STACK] = true,
			};
			var parameters = new ClassesPageQueryStringParameters(
				warmUpWorkout: classSearch.WarmUpWorkout,
				exercisePrescriptions: new[] { classSearch.Exercise },
				programId: classSearch.Program,
				workoutId: classSearch.Workout,
				sessionId: classSearch.Session);
			_ = await navigationService.NavigateToAsync(
				PageRoute.ClassEvents,
				parameters,
				content);

			return true;
		}

		if (intent is PrimaryNavigationIntent primaryNav)
		{
			var page = primaryNav.Page;
			// Only Start navigates, and it checks login first; other pages still count as handled
			// and return true.
			if (page == PrimaryNavigationItem.Start)
			{
				await navigationService.NavigateToWithLoginCheckAsync(
					PageRoute.StartPage,
					pageTab: PageRoute.HomeStackPage);
			}
			return true;
		}

		if (intent is WorkoutLinkIntent workout)
		{
			var videoResponse = await this.qrDeepLinkService.ResolveWorkoutAsync(workout.WorkoutId);
			// This property pattern matches only a successful response with a non-null Value,
			// which it binds to video.
			if (videoResponse is { Success: true, Value: { } video })
			{
				// Track the Exercise Video returned from the API
				this.TrackExercise(video);

				// Navigate to the details page
				await Dispatcher.GetForCurrentThread()!.DispatchAsync(() =>
				{
					ProgramType programType = Program.ProgramzApiType.IsOM()
											? ProgramType.OnDemand
											: ProgramType.Programz;
					var isUsersFirstWorkout = AppServices.SelectedProgram?.IsUsersFirstWorkout(
						workout.WorkoutId) ?? false;
					// Both pages open in preview mode. An unknown video type would throw here, but
					// TrackExercise throws first for the same types, so navigation is never
					// attempted for them.
					var detailsPage = video.PFXVideoType switch
					{
						PFXVideoType.STREAMING => (ContentPageBase)
							new WorkoutDetailsPage(
								video.ExerciseVideoId,
								isPreviewing: true,
								isEnabled: false,
								programId: string.Empty,
								programType,
								isUsersFirstWorkout),

						PFXVideoType.DOWNLOAD => new OfflineClassDetailPage(
							video.ExerciseVideoId,
							workoutSummaryModel: null,
							isPreviewing: true,
							disableWorkoutCount: true),

						_ => throw new ArgumentException(
							$"Unknown video type {video.PFXVideoType}"),
					};
					// Opens in a new navigation stack and returns the navigation task so that
					// DispatchAsync awaits it.
					return navigationService.NavigateToAsync(
						detailsPage,
						inNewNavigationStack: true);
				});

				return true;
			}

			// Only failures carrying a Story are logged, with the Story as a structured object; a
			// success with a null Value reaches the alert below without a log entry.
			if (videoResponse is { Success: false, Story: { } story })
			{
				Log.Logger.Error(
					"Error from WorkoutLinkIntent for workout {WorkoutId}: {@Story}",
					workout.WorkoutId,
					story);
			}

			// Every unresolved workout link shows the generic alert and then falls through to
			// return false.
			await PageService.DisplayAlert("Alert",
				LoggingExtensions.GenericReportErrorMessage,
				"Ok");
		}

		return false;
	}

	/// <summary>
	/// NoInlining keeps the JIT from inlining this method, so it stays its own frame in stack
	/// traces.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void TrackExercise(ExerciseVideo video)
	{
		// An unknown video type throws ArgumentException here, and HandleLinkIntentAsync does not
		// catch it, so the navigation after tracking is skipped.
		var result = video.PFXVideoType switch
		{
			PFXVideoType.STREAMING => AnalyticsVideoAction.Stream,
			PFXVideoType.DOWNLOAD => AnalyticsVideoAction.Download,
			_ => throw new ArgumentException(
				$"Unknown video type {video.PFXVideoType}"),
		};
		// Attributes come only from the first translation. Each value is matched by attribute
		// name, ignoring case, and a missing translation or attribute leaves it null.
		var attributes = video.PFXExerciseVideoTranslations.FirstOrDefault()?.Attributes;
		var incense = attributes?.FirstOrDefault(
			x => string.Equals(x.AttributeName, PFXCollectionValues.Incense, StringComparison.OrdinalIgnoreCase))?.AttributeValue;
		var mood = attributes?.FirstOrDefault(
			x => string.Equals(x.AttributeName, PFXCollectionValues.Mood, StringComparison.OrdinalIgnoreCase))?.AttributeValue;
		var musician = attributes?.FirstOrDefault(
			x => string.Equals(x.AttributeName, PFXCollectionValues.Musician, StringComparison.OrdinalIgnoreCase))?.AttributeValue;
		// Program context comes from the app-wide selected program; with none, the program id and
		// name are null and the first-workout value is null.
		var program = MobileAppViewModel.Instance.AllPrograms.Selected?.Program;
		var isUsersFirstWorkout = program?.IsUsersFirstWorkout(
			video.ExerciseVideoId) ?? false;
		AnalyticsManager.ExerciseVideoActionTrackEvent(
			video.ExerciseVideoId,
			incense,
			mood,
			musician,
			video.ProgramzTrainingTitle,
			video.PFXCategoryValue,
			result,
			"Select",
			programId: program?.ProgramId,
			programName: program?.PFXClassTypesValuesTranslation?.DisplayValueTranslation ?? program?.ProgramName,
			isUsersFirstWorkout ? (int?)1 : null,
			entryPoint: PFApplication.QRCodeCameraPageTitle);
	}
}
