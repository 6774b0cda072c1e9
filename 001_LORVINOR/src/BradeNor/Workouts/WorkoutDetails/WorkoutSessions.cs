using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor.Workouts.ProgramDetails.ViewModels;
using BradeNor.Workouts.WorkoutDetails.ViewModels.V2.TextBased;
using BradeNor.Workouts.WorkoutDetails.Views.V2;
using Serilog;

namespace BradeNor.Workouts.WorkoutDetails
{
    /// <summary>
    /// Whether an answer may come from what was loaded before, the backend being asked again behind it.
    /// </summary>
    public enum CachedPolicy
    {
        NoCache,
        ReturnAndRefresh
    }

    public class ServiceResult<T>(bool hasSuccessStatus, T value)
    {
        public bool HasSuccessStatus { get; } = hasSuccessStatus;
        public T Value { get; } = value;
    }

    /// <summary>
    /// The workouts in full, from the backend.
    /// </summary>
    public interface IPfxWorkoutServicesClient
    {
        Task<ServiceResult<PfxFullWorkout>> GetWorkoutAsync(string workoutId, CachedPolicy cachedPolicy, bool trackCopmletion);
    }

    public class PfxWorkoutServicesClient(IPFX pfx) : IPfxWorkoutServicesClient
    {
        readonly Dictionary<string, PfxFullWorkout> _loaded = new();

        public async Task<ServiceResult<PfxFullWorkout>> GetWorkoutAsync(string workoutId, CachedPolicy cachedPolicy, bool trackCopmletion)
        {
            var response = await pfx.GetFullWorkout(workoutId);
            if (response.HasValue)
                return new(true, _loaded[workoutId] = response.Response);
            return cachedPolicy == CachedPolicy.ReturnAndRefresh && _loaded.TryGetValue(workoutId, out var loaded)
                ? new(true, loaded)
                : new(false, null);
        }
    }

    /// <summary>
    /// The member's training sessions at the backend.
    /// </summary>
    public interface IPfxTrainingSessionsServicesClient
    {
    }

    public class PfxTrainingSessionsServicesClient : IPfxTrainingSessionsServicesClient
    {
    }

    /// <summary>
    /// Alerts over the page the member is on.
    /// </summary>
    public interface IPageDialogService
    {
        void ShowErrorAlert(string message);

        Task DisplayAlertAsync(string title, string message, string cancel);
    }

    public class PageDialogService(IDialogService dialogService) : IPageDialogService
    {
        public void ShowErrorAlert(string message) => _ = DisplayAlertAsync(BradeNor.Resources.Strings.WorkoutErrorTitle, message, BradeNor.Resources.Strings.OK);

        public Task DisplayAlertAsync(string title, string message, string cancel) => dialogService.ShowAlertAsync(title, message, cancel, false, null);
    }

    /// <summary>
    /// The pages on the member's navigation stack.
    /// </summary>
    public interface IPageHandlerService
    {
        bool DoesPageExistInTheNavigationStack<TPage>() where TPage : Page;
    }

    public class PageHandlerService : IPageHandlerService
    {
        public bool DoesPageExistInTheNavigationStack<TPage>() where TPage : Page =>
            Shell.Current?.Navigation is { } navigation && navigation.NavigationStack.Concat(navigation.ModalStack).OfType<TPage>().Any();
    }

    /// <summary>
    /// The pages that host the sessions the member booked, by tab.
    /// </summary>
    public class SessionsTabbedPage : TabbedPage
    {
    }

    /// <summary>
    /// A workout the member started and has not completed: kept while the app runs, one per workout.
    /// </summary>
    public class WorkoutInProgress
    {
        public string Id { get; } = Guid.NewGuid().ToString("N");
        public PfxFullWorkout ParentPfxWorkout { get; init; }
        public string ProgramId { get; init; }
        public string FirstTutorialId { get; init; }
        public DateTime? StartTime { get; set; }
        public bool IsVisible { get; set; } = true;
        public FinalizeSpeedResult FinalizeSpeedResult { get; } = new();

        public WorkoutTrackingDetails GetTrackingDetails() => new(this);
    }

    /// <summary>
    /// Whether a finished session's speed is worked out (cardio workouts).
    /// </summary>
    public class FinalizeSpeedResult
    {
        public bool FinalizeSpeed { get; set; }
    }

    /// <summary>
    /// What a session tracks, and the page that shows it.
    /// </summary>
    public class WorkoutTrackingDetails(WorkoutInProgress session)
    {
        public WorkoutTrackingDetails CreateSendDailyPlanProjector() => this;

        public WorkoutTrackingDetails GetSessionPageCreator() => this;

        public Page CreatePage(WorkoutInProgress inProgress) => new WorkoutDetailsPage((inProgress ?? session).ParentPfxWorkout.Id);
    }

    public interface ISessionsInProgressRepository
    {
        Task WriteAsync(WorkoutInProgress session);

        Task<List<WorkoutInProgress>> GetPausedSessionAsync();

        /// <summary>
        /// The session of the workout, if the member started one; it is no longer in progress after.
        /// </summary>
        WorkoutInProgress Take(string workoutId);
    }

    public class SessionsInProgressRepository : ISessionsInProgressRepository
    {
        readonly List<WorkoutInProgress> _sessions = new();

        public Task WriteAsync(WorkoutInProgress session)
        {
            lock (_sessions)
            {
                _sessions.RemoveAll(s => s.Id == session.Id || s.ParentPfxWorkout?.Id == session.ParentPfxWorkout?.Id);
                _sessions.Add(session);
            }
            return Task.CompletedTask;
        }

        public Task<List<WorkoutInProgress>> GetPausedSessionAsync()
        {
            lock (_sessions)
                return Task.FromResult(_sessions.Where(s => s != SessionMonitor.ActiveSession).ToList());
        }

        public WorkoutInProgress Take(string workoutId)
        {
            lock (_sessions)
            {
                var session = _sessions.FirstOrDefault(s => s.ParentPfxWorkout?.Id == workoutId);
                _sessions.Remove(session);
                if (SessionMonitor.ActiveSession == session)
                    SessionMonitor.ActiveSession = null;
                return session;
            }
        }
    }

    /// <summary>
    /// The session the member is working out in now.
    /// </summary>
    public static class SessionMonitor
    {
        public static WorkoutInProgress ActiveSession { get; set; }
    }

    public interface ISessionsSyncWindow
    {
    }

    public class SessionsSyncWindow : ISessionsSyncWindow
    {
    }

    public interface ILiveWorkoutDataProvider
    {
    }

    /// <summary>
    /// Completes a program's workout once the member worked it out.
    /// </summary>
    public interface IProgramWorkoutCompleteJobScheduler
    {
        void ScheduleCompletation();
    }

    public class ProgramWorkoutCompleteJobScheduler : IProgramWorkoutCompleteJobScheduler
    {
        public void ScheduleCompletation() =>
            Log.Information("Completion of the workout in progress {Workout} scheduled", SessionMonitor.ActiveSession?.ParentPfxWorkout?.Id);
    }

    /// <summary>
    /// Counts the workouts members save.
    /// </summary>
    public class TrackWorkoutSavedUseCase
    {
        public void Execute(string workoutId, int minutes) => Analytics.TrackEvent("workout_saved", new() { ["workout"] = workoutId, ["minutes"] = minutes });
    }

    /// <summary>
    /// The routine a details page shows.
    /// </summary>
    public class RoutineSource(string id, List<string> tags = null)
    {
        public string Id { get; } = id;
        public string RoutineId => Id;
        public List<string> Tags { get; } = tags ?? [];
    }

    /// <summary>
    /// A challenge the member takes part in.
    /// </summary>
    public class ActiveChallenge
    {
        public string Id { get; set; }
    }

    public class MainPageModel
    {
        public static MainPageModel Current { get; } = new();

        public INavigation Navigation => Shell.Current?.Navigation ?? Application.Current?.Windows.FirstOrDefault()?.Page?.Navigation;
    }

    public static class PageNavigationHelper
    {
        static WeakReference<ViewModelBase> s_stored;

        public static Page GetCurrentNavigationPage() => MainPageModel.Current.Navigation?.NavigationStack.LastOrDefault();

        /// <summary>
        /// Remembers the view model whose page the member leaves for a session, to come back to it.
        /// </summary>
        public static void StorePageNavigation(ViewModelBase viewModel) => s_stored = new(viewModel);
    }

    /// <summary>
    /// Pushes and pops the workout's pages on the member's stack.
    /// </summary>
    public class WorkoutNavigationCoordinator(INavigation navigation)
    {
        public void Push(Page page, bool animated)
        {
            if (page is not null)
                _ = navigation.PushAsync(page, animated);
        }

        public Task PopAsync(bool animated) => navigation.PopAsync(animated);
    }

    /// <summary>
    /// Walks a workout's exercises in order: section by section, sequence by sequence.
    /// </summary>
    public class ChainInterpreter(List<PfxWorkoutSection> sections, List<PfxWorkoutContent> contents, List<string> equipments)
    {
        public ChainStep MoveTo(string routineId) =>
            sections.SelectMany(s => s.Steps).SelectMany(q => q.Steps).Where(s => s.RoutineId == routineId).Select(s => new ChainStep(s)).FirstOrDefault();
    }

    public record ChainStep(PfxWorkoutStep Step);

    /// <summary>
    /// The tutorial pages of a workout's exercises.
    /// </summary>
    public class TutorialFactory(IWorkoutVideoItem workoutItem)
    {
        public Page BuildRoutine(PfxWorkoutStep step, PfxFullWorkout workout) => step is null ? null :
            new TutorialVideoPage(workout, step.RoutineId, workoutItem, null, step.Title(), 1, includeAlternatives: false, swipeable: false,
                onStartClickCallback: null, onStepChanged: null);
    }

    /// <summary>
    /// A page that shows one tutorial of a workout.
    /// </summary>
    public class PfxTutorialVideoPage2 : ContentPageBase
    {
        public PfxFullWorkout ContextWorkout { get; protected init; }

        public PfxWorkoutStep CurrentRoutine { get; protected init; }
    }

    /// <summary>
    /// An exercise of the workout: its name, how often it is done, its video, and the button that
    /// starts the workout from it.
    /// </summary>
    public class TutorialVideoPage : PfxTutorialVideoPage2
    {
        public TutorialVideoPage(PfxFullWorkout workout, string routineId, IWorkoutVideoItem workoutItem, IPfxWorkoutServicesClient workoutServicesClient,
            string title, int setsNum, bool includeAlternatives, bool swipeable, Func<TutorialItemViewModel, Task<bool>> onStartClickCallback,
            Action<TutorialItemViewModel> onStepChanged)
        {
            ContextWorkout = workout;
            CurrentRoutine = workout.ToTextWorkoutSections().SelectMany(s => s.Steps).SelectMany(q => q.Steps).First(s => s.RoutineId == routineId);
            Title = title;
            var tutorial = new TutorialItemViewModel
            {
                Id = routineId, Name = title, SetsNum = setsNum, Thumbnail = CurrentRoutine.RoutineHead().ThumbnailUrl, Subtitle = workoutItem?.Name
            };
            var start = new Button { Text = BradeNor.Resources.Strings.StartWorkout, IsVisible = onStartClickCallback is not null };
            start.Clicked += async (_, _) => await onStartClickCallback(tutorial);
            Content = new VerticalStackLayout
            {
                Children =
                {
                    new Label { Text = title },
                    new Label { Text = CurrentRoutine.VideoUrl },
                    start
                }
            };
            onStepChanged?.Invoke(tutorial);
        }
    }
}
