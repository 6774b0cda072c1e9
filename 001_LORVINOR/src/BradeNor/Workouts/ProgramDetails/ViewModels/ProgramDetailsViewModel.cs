/*
 * Drives a program's detail page: it holds the current program, turns its short training list into
 * workout and information-video row view models, and starts or resumes the program on command. The
 * first PageAppearing leaves the existing state alone, and every later one calls LoadData.
 * LoadData re-fetches the program, replaces _program, resets the trainer list, and rebuilds
 * Workouts, WorkoutNumber, the headers and, for HasProgram programs, the next-to-show marker.
 * AsyncStartProgram reads _program and Workouts, so its navigation follows the latest LoadData
 * result: marketing and on-demand programs go to their own modal pages, and others either resume a
 * stored video or open the first unwatched workout.
 */
using System.Windows.Input;
using PF.Analytics;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.Upgrade;
using PF.Models.DTO.PFX;
using PF.Models.DTO.PFX.MobileService;
using PF.Models;
using BradeNor.Workouts.InformationalLibrary;
using BradeNor.Workouts.WorkoutDetails.ViewModels;
using BradeNor.Workouts.WorkoutDetails.ViewModels.V2;
using Serilog;

namespace BradeNor.Workouts.ProgramDetails.ViewModels;

#nullable enable
public partial class ProgramDetailsViewModel : TrainingDetailsBaseViewModel
{
	/// <summary>
	/// Cleared on the first PageAppearing so that only later appearances reload data.
	/// </summary>
	private bool _firstAppearing = true;
	private readonly string _programCategoryForTracking;
	/// <summary>
	/// Not readonly because LoadData replaces it with the freshly fetched program; TrainersText,
	/// the commands and the analytics all read this field at call time.
	/// </summary>
	private PfxProgram _program;
	private readonly IUserManager _userManager;
	private readonly IMembershipUpgradeHandler _membershipUpgradeHandler;
	private string _subtitle;
	private string _workoutsHeader;
	private bool _isExpanded;
	private int _descriptionMaxLines;
	private bool _isReadMoreVisible;
	private int _workoutNumber;
	private List<string>? _trainerList;
	private List<ProgramTrainingViewModel>? _workouts;

	public string ProgramCategoryForTracking => this._programCategoryForTracking;

	public string TrainersText => this._program.GetTrainersText();

	public List<string>? TrainerList
	{
		get => this._trainerList;
		private set
		{
			// Reference comparison: assigning the same list instance does nothing, while a new
			// list or null raises notifications for both TrainersText and TrainerList.
			if (this._trainerList == value)
			{
				return;
			}
			this._trainerList = value;
			this.OnPropertyChanged(nameof(this.TrainersText));
			this.OnPropertyChanged();
		}
	}

	public string Subtitle
	{
		get => this._subtitle;
		set => this.SetProperty(ref this._subtitle, value);
	}

	public string WorkoutsHeader
	{
		get => this._workoutsHeader;
		set => this.SetProperty(ref this._workoutsHeader, value);
	}

	/// <summary>
	/// Callers can only set this; ReadMoreHandler reads the backing field to toggle it.
	/// </summary>
	public bool IsExpanded
	{
		set => this.SetProperty(ref this._isExpanded, value);
	}

	public int DescriptionMaxLines
	{
		set => this.SetProperty(ref this._descriptionMaxLines, value);
	}

	public bool IsReadMoreVisible
	{
		set => this.SetProperty(ref this._isReadMoreVisible, value);
	}

	public int WorkoutNumber
	{
		set => this.SetProperty(ref this._workoutNumber, value);
	}

	public List<ProgramTrainingViewModel>? Workouts
	{
		get => this._workouts;
		set => this.SetProperty(ref this._workouts, value);
	}

	/// <summary>
	/// Passes whatever _program holds when the command runs, so after a reload it navigates with
	/// the re-fetched program.
	/// </summary>
	public ICommand OpenDetailsCommand => this.GetCommand(_ => async () =>
   {
	   var navigationService = this.GetNavigationService();
	   await navigationService.NavigateToAsync(this._program);
   });

	public ICommand ReadMoreCommand => this.GetCommand(_ => ReadMoreHandler);
	public ICommand StartProgramCommand => this.GetCommand(_ => AsyncStartProgram);

	/// <summary>
	/// &amp;&amp; binds tighter than ||, so this reads as (no prior streaming and on-demand access
	/// and BothLiveAndOnDemand) or LiveAndOnDemand; a LiveAndOnDemand program shows START NOW
	/// regardless of membership.
	/// </summary>
	private string StartProgramCommandName =>
		!this.MembershipManager.HasPreviouslyStreamedContent
		&& this.MembershipManager.HasOnDemandAccess
		&& this._program.LiveOnDemand == PFXCollectionValues.LiveOnDemand.BothLiveAndOnDemand
		||  this._program.LiveOnDemand == PFXCollectionValues.LiveOnDemand.LiveAndOnDemand
			? "START NOW"
			: "START PROGRAM";

	public override void PageAppearing()
	{
		base.PageAppearing();

		// The first appearance skips the reload, and each later appearance calls LoadData.
		if (this._firstAppearing)
		{ this._firstAppearing = false; }
		else
		{ this.LoadData(); }
	}

	/// <summary>
	/// async void, so callers cannot await it; properties update whenever the fetch completes.
	/// </summary>
	private async void LoadData()
	{
		// Format "N" gives the id as 32 hex digits without hyphens.
		var programResponse = await
			AppServices.PfxServices!
				.GetProgramByPFXClassTypeIdAsync(this._program.PFXClassTypeExternalId.ToString("N")!);
		// On failure or a null result, the old program and all derived properties stay as they
		// were.
		if (!programResponse.Success || programResponse.Result == null)
		{
			Log.Error("ProgramByPFXClassTypeId call failed");
			return;
		}
		this._program = programResponse.Result;

		//Fix for the Training tab issue where you would turn back around and random trainers would be added again.
		this.TrainerList = null;

		// Default header; only the non-program branch below overwrites it.
		this.WorkoutsHeader = $"{this._program.AboutThisPfxProgramHeadingTranslation}";

		this.Subtitle = this._program.ProgramSubheading ?? this._program.PFXGenericCategoryProgramTitle;
		// Read only by the non-program branch when it builds its header.
		var alternateText = AppManager.CurrentMembership.IsFirstTime
			? "Hi guest, select any workout to start."
			: "Hi member, choose a workout below to start.";

		// Picks the order number to show. Items with Order above zero are sorted watched first,
		// then by recorded progress, then reordered by OffsetMoveItemToTop on DateProgress, and
		// the first item's Order wins. When no item has a positive Order, 1 is used.
		this.WorkoutNumber = this._program
			.PFXProgramTrainingShort!
			.Where(y => y.Order > 0)
			.OrderByDescending(y => y.WatchedDate.HasValue)
			.ThenByDescending(y => y.DateProgress.HasValue)
			.ToList()
			.OffsetMoveItemToTop(x => x.DateProgress != null)
			.FirstOrDefault()?.Order
			?? 1;

		var header = this._program!.GenericPFXProgramTitle;

		// Introduction items are dropped here, so they never become rows or part labels.
		var workoutsWithoutIntro = this._program!
			.PFXProgramTrainingShort!
			.Where(x => PFXCollectionValues.ProgramItem.Introduction != x.ProgramItemType)
			.ToList();

		// HasProgram programs can hold information videos as well as workouts; any other item is
		// cast to PfxProgramWorkout, and that cast throws InvalidCastException for a different
		// type.
		if (this._program?.HasProgram ?? false)
		{
			var parts = TrainingsHelper.GetDistinctParts(workoutsWithoutIntro);
			this.Workouts = workoutsWithoutIntro!.Select(
				x =>
				{
					ProgramTrainingViewModel result = x switch
					{
						PfxProgramInformationVideo video => new ProgramInformationVideoViewModel(
							video,
							parts?.GetOrDefault(x.PFXProgramTrainingShortId)),
						_ => new ProgramWorkoutViewModel(
							(PfxProgramWorkout)x,
							parts?.GetOrDefault(x.PFXProgramTrainingShortId)),
					};
					result.IsNextToShow = x.IsNextToShow;
					return result;
				}).ToList();

			// Must run after Workouts is assigned, because it reads and rewrites IsNextToShow on
			// those rows. This can override the flags copied from the server.
			InitNextToShow();
		}
		else
		{
			// Here every item is treated as a workout; isPart comes out of GetDistinctParts and
			// drives the header choice below.
			var parts = TrainingsHelper.GetDistinctParts(workoutsWithoutIntro, out var isPart);
			this.Workouts =
				workoutsWithoutIntro!.Select(
						x => new ProgramWorkoutViewModel(
							(PfxProgramWorkout)x,
							parts?.GetOrDefault(x.PFXProgramTrainingShortId)))
					.ToList<ProgramTrainingViewModel>();

			// Returning members with no parts and a program not in progress get the program title
			// plus a greeting. Everyone else gets "Let's get started" or "Keep going", depending
			// on SelectedProgram.IsInProgress.
			if (!AppManager.CurrentMembership.IsFirstTime &&
				isPart == false &&
				!AppServices.SelectedProgram!.IsInProgress)
			{ this.WorkoutsHeader = $"{header}\n{alternateText}"; }
			else
			{ this.WorkoutsHeader = !AppServices.SelectedProgram.IsInProgress ? "Let's get started" : "Keep going"; }
		}
	}

	/// <summary>
	/// Sends a watch analytics event for a row; any exception is logged and swallowed so that
	/// tracking cannot break the caller.
	/// </summary>
	private void UpdateWatchedWorkouts(ProgramTrainingViewModel item)
	{
		try
		{
			// Information videos are tracked as Watch_Video and all other rows as Watch_Session.
			var webStreamingAction = item switch
			{
				ProgramInformationVideoViewModel => AnalyticsVideoAction.Watch_Video,
				_ => AnalyticsVideoAction.Watch_Session,
			};
			var queryProgramName =
				this._program!.Header?.ProgramTitle ??
				this._program!.PFXClassType?.ProgramzTitle;

			var program = this.AppManager.AllPrograms.Selected?.Program;
			// Sent as 1 when the selected program reports this item as the user's first workout,
			// otherwise null; having no selected program counts as false.
			var isUsersFirstWorkout = program?.IsUsersFirstWorkout(item.Id) ?? false;
			AnalyticsManager.MemberWebStreamingActionTrackEvent(
				webStreamingAction,
				item.Name,
				item.Id,
				queryProgramName,
				this._program!.PFXClassTypeExternalId.ToString(),
				AnalyticsViewSource.Select,
				AnalyticsView.Participant_Program_Item_List,
				programId: program?.ProgramId,
				programName: program?.PFXClassTypesValuesTranslation?.DisplayValueTranslation ?? program?.ProgramName,
				isUsersFirstWorkout ? (int?)1 : null);
		}
		catch (Exception e)
		{
			Log.Logger.Error(e, nameof(this.UpdateWatchedWorkouts));
		}
	}

	/// <summary>
	/// Maps the selected program's type to an action value: OnDemand and Webstream each have one,
	/// and any other type, or no selected program, yields "None".
	/// </summary>
	private string AnalyticsVideoActionText
	{
		get
		{
			var analyticsVideoActionText = "None";
			var pfxProgram = AppServices.SelectedProgram;
			if (pfxProgram != null)
			{
				var programType = (PFXProgramType)pfxProgram.PFXProgramTypeID;
				analyticsVideoActionText = programType switch
				{
					PFXProgramType.OnDemand => AnalyticsVideoAction.Start_On_Demand.Value,
					PFXProgramType.Webstream => AnalyticsVideoAction.Start_Program.Value,
					_ => analyticsVideoActionText,
				};
			}

			return analyticsVideoActionText;
		}
	}

	/// <summary>
	/// Toggles expansion, then shows Read More only for descriptions of 200 or more characters.
	/// Example: a 250-character text shows 3 lines when collapsed, and a 150-character text gets
	/// unlimited lines whether expanded or not. DescriptionText must be non-null here.
	/// </summary>
	private void ReadMoreHandler()
	{
		this.IsExpanded = !this._isExpanded;
		bool isMoreVisible = this.DescriptionText!.Length >= 200;
		this.IsReadMoreVisible = isMoreVisible;
		this.DescriptionMaxLines = this._isExpanded || !isMoreVisible
			? int.MaxValue
			: 3;
	}

	/// <summary>
	/// Marks the row after the last watched one as next. Example: with 5 rows and the last watched
	/// at index 2, index 3 is marked. With none watched, -1+1 gives index 0. If the last row is
	/// watched, the index stays at 4. An empty list gives Min(0, -1) = -1.
	/// </summary>
	private void InitNextToShow()
	{
		var workouts = this.Workouts!;

		var index = workouts.FindLastIndex(x => x.IsWatched);
		index = Math.Min(index + 1, workouts.Count - 1);
		// If the list is empty or the target is an information video, the existing IsNextToShow
		// flags are left untouched.
		if (index == -1 || workouts[index] is not ProgramWorkoutViewModel)
		{
			return;
		}

		// Clears every flag first so that exactly one row ends up marked.
		foreach (var workout in workouts)
		{
			workout.IsNextToShow = false;
		}

		workouts[index].IsNextToShow = true;
	}

	/// <summary>
	/// Branches on the class type's program type: LiveMarketing and OnDemand return after their own
	/// modal navigation, and every other type continues to the resume-or-open logic.
	/// </summary>
	private async Task AsyncStartProgram()
	{
		var program = this._program;
		var queryProgramName = program?.ProgramName;
		var queryProgramType = program?.PFXClassType?.PFXProgramTypeID;
		var isPreviewing = AppManager.CurrentMembership.IsPreviewing;

		switch (queryProgramType)
		{
			case (int)PFXProgramType.LiveMarketing:
				// Builds the marketing page query from the member's promo code and unique id.
				var programParameter = new ProgramParameter<ProgramType>(
					ProgramType.LiveMarketingProgram,
					AppManager.CurrentMembership.PromoCode,
					AppManager.CurrentMembership.UniqueId.ToString());
				var param = new LiveMarketingProgramClassTypeParameter(
					programParameter.SharedUserId!, programParameter.CouponCode!);
				await this.NavigationService.NavigateToAsync(
					PageRoute.LiveMarketingProgramPage,
					param.ToQueryString(),
					new Dictionary<string, object> { [ContentPageBase.USE_MODAL_STACK] = true });
				return;
			case (int)PFXProgramType.OnDemand:
				var pfxClass = program!.PFXClassTypeExternalId!.ToString("N");
				var queryString = new ProgramParameter<ProgramType.OnDemand>(pfxClass).ToQueryString();
				await this.NavigationService.NavigateToAsync(
					PageRoute.MindBodyOnDemandPage,
					query: queryString,
					new Dictionary<string, object> { [ContentPageBase.USE_MODAL_STACK] = true });
				return;
		}

		var workouts = this.Workouts;
		// With no rows loaded, workouts are fetched from the members endpoint. Only entries that
		// carry a ProgramWorkout are kept, each with empty part text. A failed call logs an error
		// and aborts the start.
		if (workouts == null ||
			workouts.Count <= 0)
		{
			var programsForMembersResponse =
				await AppServices.PfxServices!
					.GetProgramsForMembersAsync(
						program!.PFXClassTypeExternalId.ToString("N")!);

			if (!programsForMembersResponse.Success)
			{
				Log.Error("ProgramsForMembers call failed");
				return;
			}
			workouts = programsForMembersResponse.Result
				.Where(p => p.ProgramWorkout != null)
				.Select(p => new ProgramWorkoutViewModel(p.ProgramWorkout!, string.Empty))
				.ToList<ProgramTrainingViewModel>();
		}

		string? workoutExerciseVideoId;
		var workoutVideoId = AppManager.UserSettings.WorkoutVideoIdToResume;
		var programID = AppManager.UserSettings.WorkoutProgramIdToResume;
		var selectedProgram = AppManager.AllPrograms.Selected;

		// Resumes only when not previewing, a stored video id exists, and the stored resume
		// program id equals this program's id in the same "N" format. The string comparison is
		// ordinal, so a differently formatted id will not match.
		if (!isPreviewing &&
			this._program!.PFXClassTypeExternalId.ToString("N") == programID &&
			workoutVideoId != null)
		{
			workoutExerciseVideoId = workoutVideoId;
			if (selectedProgram != null)
			{
				queryProgramName = selectedProgram.Program?.ProgramName;
				// When the selected program has no name, a fixed label is picked by program type;
				// an unlisted type leaves the name null.
				if (queryProgramName == null && queryProgramType != null)
				{
					queryProgramName = queryProgramType switch
					{
						(int)PFXProgramType.AllAccess => "All-Access Program",
						(int)PFXProgramType.Live => "Live Program",
						(int)PFXProgramType.FourWeekIntro => "4-Week Intro Program",
						(int)PFXProgramType.OnDemand => "On Demand",
						(int)PFXProgramType.LiveMarketing => "Live Program",
						(int)PFXProgramType.Webstream => "Participant Program",
						_ => queryProgramName,
					};
				}
			}
			else
			{
				// With no selected program, the resume is reported as an All-Access program.
				queryProgramType = (int)PFXProgramType.AllAccess;
				queryProgramName = "All-Access Program";
			}

			await this.NavigationService.NavigateToWorkoutDetailsPageAsync(
				workoutExerciseVideoId,
				AppManager.CurrentMembership.IsPreviewing,
				this._membershipManager,
				queryProgramName!,
				queryProgramTypeName: string.Empty,
				queryProgramZTypeName: string.Empty,
				selectedProgram?.Program?.ProgramId,
				AppManager.UserSettings.WorkoutProgramIdToResume,
				queryCategoryId: null,
				workouts,
				this._membershipUpgradeHandler);
		}
		else
		{
			// Opens the first unwatched row; when every row is watched or the list is empty, the
			// id passed is null.
			var id = workouts.FirstOrDefault(x => !x.IsWatched)?.Id;
			await this.OpenWorkoutHandler(id);
		}
	}
}
#nullable disable
