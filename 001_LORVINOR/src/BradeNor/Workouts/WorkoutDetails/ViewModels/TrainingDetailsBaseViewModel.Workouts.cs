/*
 * Shared plumbing for the workout and program detail view models: the routine shown, injected
 * services with container fallbacks, command factories, navigation through the current main page,
 * a tap-blocking scope and analytics helpers. The parameterless constructor leaves every service
 * and the routine null, so members that read them need the full constructor. Derived classes
 * supply LoadedWorkout and IsPremiumContentLocked; here they give null and false.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.Upgrade;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor.Workouts.ProgramDetails.ViewModels;
using BradeNor.Workouts.WorkoutDetails.ViewModels.V2;
using BradeNor.Workouts.WorkoutDetails.ViewModels.V2.TextBased;
using Serilog;

namespace BradeNor.Workouts.WorkoutDetails.ViewModels;

/// <summary>
/// What the details of a workout or a program share: the routine they show, the services that load
/// it, the commands and navigation of their page, and what they report to analytics.
/// </summary>
public partial class TrainingDetailsBaseViewModel
{
    readonly IPageDialogService _pageDialogService;
    readonly IMembershipUpgradeHandler _upgradeHandler;
    readonly IUserManager _detailsUserManager;
    readonly ProgramWorkoutParameter _detailsProgramWorkout;

    /// <summary>
    /// The routine this page shows; TrackingData reads its id.
    /// </summary>
    protected RoutineSource workout;

    protected ActiveChallenge activeChallenge;

    public TrainingDetailsBaseViewModel()
    {
    }

    public TrainingDetailsBaseViewModel(IPfxWorkoutServicesClient workoutServicesClient, IPfxTrainingSessionsServicesClient trainingServicesClient,
        IPageDialogService pageDialogService, IMembershipUpgradeHandler membershipUpgradeHandler = null, IUserManager userManager = null,
        RoutineSource routineSource = null, ProgramWorkoutParameter programWorkout = null)
    {
        _pageDialogService = pageDialogService;
        _upgradeHandler = membershipUpgradeHandler;
        // A missing user manager is resolved from the container. A missing upgrade handler stays
        // null, which CheckMembershipUpgradeAsync allows for.
        _detailsUserManager = userManager ?? DependencyContainer.Resolve<IUserManager>();
        _detailsProgramWorkout = programWorkout;
        // Any level of the program workout may be null, which gives a source with a null id.
        workout = routineSource ?? new RoutineSource(programWorkout?.Workout?.Workout?.Id);
        _id = workout.Id;
    }

    protected RoutineSource Workout => workout;

    /// <summary>
    /// The kind of the errors these pages report.
    /// </summary>
    protected string Exception => nameof(Exception);

    /// <summary>
    /// Built new on each read, so a caller can add keys without changing later events. The screen
    /// is the runtime type's name, so a derived class reports its own name.
    /// </summary>
    protected AnalyticsProperties TrackingData => new() { ["routine"] = workout?.Id, ["screen"] = GetType().Name };

    protected ICommand CreateCommand(Action execute) => new Command(execute);

    /// <summary>
    /// Execute returns at the task's first await; wrap the body in BlockTaps to keep taps out while
    /// it runs.
    /// </summary>
    protected ICommand CreateAsyncCommand(Func<Task> execute) => new Command(async () => await execute());

    protected ICommand CreateAsyncCommand(Func<object, Task> execute) => new Command(async parameter => await execute(parameter));

    /// <summary>
    /// Runs the step on the navigation of the page the member is on.
    /// </summary>
    protected void PageControl(Action<INavigation, WorkoutNavigationCoordinator> action)
    {
        // The navigation is read from the current main page on each call, and a new coordinator
        // wraps it each time.
        var navigation = MainPageModel.Current.Navigation;
        action(navigation, new WorkoutNavigationCoordinator(navigation));
    }

    protected void PageControl(Func<INavigation, WorkoutNavigationCoordinator, Task> action)
    {
        var navigation = MainPageModel.Current.Navigation;
        // The task is started but not awaited, so the caller goes on before the step ends.
        _ = action(navigation, new WorkoutNavigationCoordinator(navigation));
    }

    /// <summary>
    /// Returns the given main page's navigation as it is.
    /// </summary>
    protected static INavigation GetPageModal(MainPageModel mainPage, bool autoDispose) => mainPage.Navigation;

    protected static void mxDebug(string message) => Log.Debug(message);

    /// <summary>
    /// The page takes no taps until the returned scope ends.
    /// </summary>
    protected IAsyncDisposable BlockTaps()
    {
        // Use with await using: IsBusy and CanHandleClicks are restored when the scope ends, even
        // when the body throws. Scopes do not nest, so the first one to end enables taps again.
        IsBusy = true;
        CanHandleClicks = false;
        return new TapsBlock(this);
    }

    sealed class TapsBlock(TrainingDetailsBaseViewModel viewModel) : IAsyncDisposable
    {
        public ValueTask DisposeAsync()
        {
            viewModel.IsBusy = false;
            viewModel.CanHandleClicks = true;
            return ValueTask.CompletedTask;
        }
    }

    /// <summary>
    /// Case-insensitive. Enum.TryParse also accepts a numeric string, even one that names no
    /// member.
    /// </summary>
    protected static bool TryParseWorkoutFormat(string format, out WorkoutFormat workoutFormat) =>
        Enum.TryParse(format, true, out workoutFormat);

    /// <summary>
    /// A null time counts as zero seconds.
    /// </summary>
    protected static int GetDurationInSeconds(PfxWorkoutTime time) => time?.GetDurationInSeconds() ?? 0;

    protected static int GetDurationInSeconds(int seconds) => seconds;

    /// <summary>
    /// A premium workout needs a premium plan: a member without one is offered the upgrade instead,
    /// and true says the step stops there.
    /// </summary>
    protected async Task<bool> CheckMembershipUpgradeAsync()
    {
        // Only a video item whose premium content is unlocked goes on. Any other view model always
        // stops here and is shown the upgrade page when a handler exists.
        if (this is IWorkoutVideoItem && !IsPremiumContentLocked())
            return false;
        if (_upgradeHandler is not null)
            await _upgradeHandler.ShowMembershipBenefitsPageAsync(TrackingData);
        // True even without a handler, so the caller stops though nothing was shown.
        return true;
    }

    protected virtual bool IsPremiumContentLocked() => false;

    protected void TrackErrorEvent(AnalyticsProperties properties, string kind, string name)
    {
        // The key is the literal "kind", and the passed properties object is changed in place.
        properties[nameof(kind)] = kind;
        Analytics.TrackEvent(name, properties);
    }

    /// <summary>
    /// entry is sent as its name, e.g. Start as "Start", and the challenge id is null when there is
    /// no challenge.
    /// </summary>
    protected void TrackWorkoutEvent(string eventName, string action, string location, ActivityEntry entry, string workoutId, string contentId,
        string language, string title, string routineId, string bodyAreas, string investedTime, string equipment, string contentType,
        string routineFormat, string program, string workoutFocus, string tags, bool isTextBased, string trainer = null,
        bool isStartFromPreviouslyStarted = false, ActiveChallenge challenge = null) =>
        Analytics.TrackEvent(eventName, new()
        {
            [nameof(action)] = action, [nameof(location)] = location, [nameof(entry)] = entry.ToString(), ["workout"] = workoutId,
            [nameof(title)] = title, [nameof(routineFormat)] = routineFormat, [nameof(workoutFocus)] = workoutFocus,
            ["challenge"] = challenge?.Id, [nameof(isStartFromPreviouslyStarted)] = isStartFromPreviouslyStarted
        });

    /// <summary>
    /// session must not be null, since its StartTime is read.
    /// </summary>
    protected void TrackActivityLogDateEvent(string eventName, string action, string title, string type, WorkoutInProgress session) =>
        Analytics.TrackEvent(eventName, new() { [nameof(action)] = action, [nameof(title)] = title, [nameof(type)] = type, ["started"] = session.StartTime });

    /// <summary>
    /// A session of the workout, from the tapped tutorial on.
    /// </summary>
    protected Task<WorkoutInProgress> CreateWorkoutInProgressAsync(TutorialItemViewModel tutorial) =>
        Task.FromResult(new WorkoutInProgress { ParentPfxWorkout = LoadedWorkout, FirstTutorialId = tutorial.Id });

    /// <summary>
    /// Both factories complete at once. LoadedWorkout is null in this base class, so a derived
    /// class must override it for ParentPfxWorkout to hold a workout; a null program leaves
    /// ProgramId null.
    /// </summary>
    protected Task<WorkoutInProgress> CreateProgramWorkoutInProgressAsync(TutorialItemViewModel tutorial, PF.Models.DTO.PFX.PfxProgram program) =>
        Task.FromResult(new WorkoutInProgress { ParentPfxWorkout = LoadedWorkout, FirstTutorialId = tutorial.Id, ProgramId = program?.ProgramId });

    /// <summary>
    /// The workout in full, once loaded.
    /// </summary>
    protected virtual PfxFullWorkout LoadedWorkout => null;

    protected IPageDialogService PageDialogs => _pageDialogService;

    protected IUserManager DetailsUserManager => _detailsUserManager;
}

/// <summary>
/// The analytics events' names and values of the workouts pages.
/// </summary>
public static class TrackingName
{
    /// <summary>
    /// These strings are what analytics receives as event names and values, so changing one changes
    /// the reported data.
    /// </summary>
    public const string PWorkoutInProgress = "workout_in_progress";
    public const string WorkoutActionValuesStart = "start";
    public const string WorkoutActionValuesOverview = "overview";
    public const string Interactions = "interactions";
    public const string CommonTypeValuePlanned = "planned";
    public const string InteractionWorkoutValuesStartWorkout = "start_workout";
}

public static class EventTracking
{
    public static class Next
    {
        public static class TrainingTechnicalErrorExceptions
        {
            /// <summary>
            /// Event names for a workout loaded without a content format or a routine format.
            /// </summary>
            public const string LoadWorkoutMissingContentFormatException = "load_workout_missing_content_format";
            public const string LoadWorkoutMissingRoutineFormatException = "load_workout_missing_routine_format";
        }
    }
}

/// <summary>
/// Sent by name in TrackWorkoutEvent's entry property.
/// </summary>
public enum ActivityEntry
{
    Start,
    Close
}

public enum CompleteWorkoutReason
{
    StopWorkout,
    VideoCompleted
}

public enum StreakCheckInSource
{
    Started,
    Completed
}

/// <summary>
/// The workout's tags by the kind of tag (the text before the first underscore).
/// </summary>
public class WorkoutTagsByType(List<string> tags)
{
    /// <summary>
    /// For example, "body_arms" and "body_legs" both group under "body", and a tag with no
    /// underscore is its own key. A null list gives an empty map.
    /// </summary>
    public Dictionary<string, List<string>> ByType { get; } = (tags ?? []).GroupBy(t => t.Split('_')[0]).ToDictionary(g => g.Key, g => g.ToList());
}

public static class LocalImageNames
{
    public const string LightBoxesDefaultLightBoxForPopularTrainings = "lightbox_popular_trainings.png";
}
