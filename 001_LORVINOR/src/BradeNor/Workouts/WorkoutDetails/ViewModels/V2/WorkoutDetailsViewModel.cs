/*
 * Loads a workout, either from the program parameter or from the workout service, and validates
 * its content and routine formats. It then maps the workout's text sections into nested section,
 * sequence and tutorial view models for display. Opening a tutorial either pushes a routine page
 * through the coordinator, when a sessions tabbed page is already on the stack, or shows an alert,
 * tracks an event and pushes a tutorial video page positioned by a chain interpreter. That page
 * calls back into StepChanged to refresh a row and into OnTutorialStartClick, which checks access
 * and then resumes a matching paused session or creates, stores and activates a new one. The
 * loaded _workout field is shared by all of these handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using LORVINOR.Forms.Upgrade;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor.Workouts.ProgramDetails.ViewModels;
using BradeNor.Workouts.WorkoutDetails.ViewModels.V2.TextBased;
using Plugin.Maui.Apptentive;

namespace BradeNor.Workouts.WorkoutDetails.ViewModels.V2;

public partial class WorkoutDetailsViewModel(
    IPfxWorkoutServicesClient workoutServicesClient,
    IPfxTrainingSessionsServicesClient trainingServicesClient,
    IPageDialogService pageDialogService,
    IMembershipUpgradeHandler membershipUpgradeHandler,
    ISessionsInProgressRepository sessionsInProgressRepository,
    ISessionsSyncWindow sessionsSyncWindow,
    IProgramWorkoutCompleteJobScheduler programWorkoutCompleteJobScheduler,
    TrackWorkoutSavedUseCase trackWorkoutSavedUseCase,
    IPageHandlerService pageHandlerService,
    ProgramWorkoutParameter programWorkout = null,
    RoutineSource routineSource = null,
    IUserManager userManager = null,
    ILiveWorkoutDataProvider liveWorkoutDataProvider = null)
    : TrainingDetailsBaseViewModel(
        workoutServicesClient,
        trainingServicesClient,
        pageDialogService,
        membershipUpgradeHandler: membershipUpgradeHandler,
        userManager: userManager,
        routineSource: routineSource,
        programWorkout: programWorkout), IWorkoutVideoItem
{
    /// <summary>
    /// Set only by LoadWorkoutAsync. Until that has run it is null, and the tutorial handlers that
    /// read it depend on loading having finished.
    /// </summary>
    private PfxFullWorkout _workout;
    private readonly IMembershipUpgradeHandler _membershipUpgradeHandler = membershipUpgradeHandler;
    private readonly ProgramWorkoutParameter _programWorkout = programWorkout;
    /// <summary>
    /// When no user manager is injected, one is resolved from Forms.GetService, so UserManager is
    /// expected to be non-null for IsAccessible.
    /// </summary>
    private readonly IUserManager _userManager = userManager ?? Forms.GetService<IUserManager>();

    private WorkoutCompleteFlow _workoutCompleteFlow;

    protected IUserManager UserManager => _userManager;
    
    #region Properties
    public string WorkoutTypesForTracking { set; get; }
    public string WorkoutCategoryForTracking { set; get; }
    public TimeSpan Duration { set; get; }

    /// <summary>
    /// Returns null when Duration is zero. Otherwise it truncates to whole minutes, so 150 seconds
    /// gives "2 min" and 30 seconds gives "0 min".
    /// </summary>
    public string DurationInMinutes
    {
        get
        {
            if (Duration == TimeSpan.Zero)
                return null;
            
            var minutes = (int)Duration.TotalMinutes;
            return $"{minutes} min";
        }
    }

    private bool _isSaving;
    public bool IsSaving
    {
        get => _isSaving;
        set => SetProperty(ref _isSaving, value);
    }

    private string _trainerName;
    public string TrainerName
    {
        get => _trainerName;
        set => SetProperty(ref _trainerName, value);
    }

    private string _videoUrl;
    public string VideoUrl
    {
        get => _videoUrl;
        set => SetProperty(ref _videoUrl, value);
    }

    private string _videoTitle;
    private string _videoDescription;

    private RoutineFormat? _format;
    public RoutineFormat? Format
    {
        get => _format;
        set => SetProperty(ref _format, value);
    }

    private string _contentType;
    public string ContentType
    {
        get => _contentType;
        set => SetProperty(ref _contentType, value);
    }

    private WorkoutFormat? _workoutType;
    public WorkoutFormat? WorkoutType
    {
        get => _workoutType;
        set => SetProperty(ref _workoutType, value);
    }

    private List<string> _trainers;
    public List<string> Trainers
    {
        get => _trainers;
        set => SetProperty(ref _trainers, value);
    }
    /// <summary>
    /// Null when Trainers is null or empty. Otherwise the names are joined with commas, for example
    /// two trainers give "With A, B".
    /// </summary>
    public string WithTrainers => !Trainers.IsNullOrEmpty() ? $"With {Trainers.CreateStringFromCollection(", ")}" : null;

    private List<TextWorkoutSectionViewModel> _sections;
    public List<TextWorkoutSectionViewModel> Sections
    {
        get => _sections;
        set => SetProperty(ref _sections, value);
    }

    private bool _hasTranslucentNavigationBar;
    public bool HasTranslucentNavigationBar
    {
        get => _hasTranslucentNavigationBar;
        set => SetProperty(ref _hasTranslucentNavigationBar, value);
    }

    public Color ToolbarButtonBackground
    {
        set { }
    }
    public Color NavigationBarTextColor
    {
        set { }
    }

    /// <summary>
    /// Null when there is no program parameter; otherwise it reads the program workout's title.
    /// </summary>
    public string ProgramTitle => _programWorkout?.Workout.Title;
    /// <summary>
    /// Shows the zero-based index as one-based: an IndexInProgram of 2 with 5 workouts gives "3/5".
    /// Without a program the text is "0/0".
    /// </summary>
    public string IndexInProgram
    {
        get
        {
            if (_programWorkout == null)
                return "0/0";
            
            return $"{_programWorkout.IndexInProgram + 1}/{_programWorkout.TotalWorkoutsInProgram}";
        }
    }
    /// <summary>
    /// True only when both the parameter and its FullProgram exist. OnTutorialStartClick reads
    /// FullProgram whenever a program parameter is present.
    /// </summary>
    public bool HasAttachedProgram => _programWorkout != null && _programWorkout.Workout.FullProgram != null;

    #endregion

    #region Commands

    /// <summary>
    /// Expression-bodied, so each read builds a new command. Its parameter reaches
    /// OpenTutorialAsync as an object, and anything that is not a TutorialItemViewModel is ignored
    /// there.
    /// </summary>
    public ICommand OpenTutorialCommand => CreateAsyncCommand(OpenTutorialAsync);
    /// <summary>
    /// The close event is tracked before completion starts, with StopWorkout as the reason.
    /// </summary>
    public ICommand CompleteTextWorkoutCommand => CreateCommand(() =>
    {
        TrackWorkoutCompleteEvent(ActivityEntry.Close);
        CompleteWorkout(CompleteWorkoutReason.StopWorkout);
    });
    private string CompleteWorkoutCommandName => nameof(CompleteTextWorkoutCommand);
    
    public void TrackWorkoutVideoEngagementEvent(string workoutAction)
    {
    }
    
    public void TrackWorkoutInProgressEvent(int percent)
    {
    }
    
    public void TrackWorkoutCompleteEvent(ActivityEntry activityEntry, AnalyticsProperties properties = null)
    {
    }

    /// <summary>
    /// Each read wraps this view model in a new StartWorkoutAsyncCommand.
    /// </summary>
    public ICommand StartWorkoutCommand => CreateAsyncCommand(new StartWorkoutAsyncCommand(this).ExecuteAsync);
    private string StartWorkoutCommandName => nameof(StartWorkoutCommand);
    #endregion

    #region Page Cycle

    /// <summary>
    /// Runs on every appearance, so data is updated each time the page is shown. Because the method
    /// is async void, the caller does not wait for the update to finish.
    /// </summary>
    public override async void PageAppearing()
    {
        await UpdateDataAsync();
    }
    
    #endregion

    #region Private methods

    /// <summary>
    /// IsSaving is true for the whole load and is reset in finally on every path, including the
    /// early returns. Any format failure or exception pops the page and shows the same error alert.
    /// </summary>
    private async Task LoadWorkoutAsync()
    {
        try
        {
            IsSaving = true;
            // A program workout already carries its full workout, so no service call is made in
            // that case.
            if (programWorkout != null)
            {
                _workout = programWorkout.Workout.Workout;
            }
            else
            {
                mxDebug($"{nameof(WorkoutDetailsViewModel)} {nameof(LoadWorkoutAsync)} started on Thread {Thread.CurrentThread.ManagedThreadId}");
                // The tap block is disposed at the end of this else block, so taps are blocked
                // only while the service request runs.
                await using var _ = BlockTaps();
                // Completion tracking is requested only when a challenge is active.
                var result = await workoutServicesClient.GetWorkoutAsync(workout.Id, cachedPolicy: CachedPolicy.ReturnAndRefresh, trackCopmletion: activeChallenge != null);
                mxDebug(result.HasSuccessStatus
                    ? $"{nameof(WorkoutDetailsViewModel)} {nameof(LoadWorkoutAsync)} completed on Thread {Thread.CurrentThread.ManagedThreadId}"
                    : $"{nameof(WorkoutDetailsViewModel)} {nameof(LoadWorkoutAsync)} failed on Thread {Thread.CurrentThread.ManagedThreadId}");
            
                // Value is taken whatever the status was; any exception raised while using it is
                // handled by the catch below.
                _workout = result.Value;
            }

            // Picks the first content that has a non-empty Format. With no such content the format
            // is null and the parse below fails.
            var workoutContent = _workout.FullContents.FirstOrDefault(c => !string.IsNullOrEmpty(c.Format));
            // On failure, ids for diagnosis are tracked, the page is popped, an alert is shown and
            // the method returns before any display property is set.
            if (!TryParseWorkoutFormat(workoutContent?.Format, out var workoutFormat))
            {
                TrackErrorEvent(new AnalyticsProperties([
                    (nameof(_workout.Id), _workout.Id),
                    (nameof(_workout.WorkoutContentId), _workout.WorkoutContentId),
                    (nameof(workoutFormat), workoutContent?.Format),
                    (nameof(workout), workout?.Id),
                    (nameof(activeChallenge), activeChallenge?.Id)
                ]), Exception, EventTracking.Next.TrainingTechnicalErrorExceptions.LoadWorkoutMissingContentFormatException);
                PageControl((page, _) => page.PopAsync());
                pageDialogService.ShowErrorAlert("Could not start training. Please try again");
                return;
            }
            WorkoutType = workoutFormat;
            
            // The parse ignores case, so the routine string only has to match an enum name up to
            // casing.
            if (!Enum.TryParse<RoutineFormat>(_workout.WorkoutFormat.Routine, true, out var routineFormat))
            {
                TrackErrorEvent(new AnalyticsProperties([
                    (nameof(_workout.Id), _workout.Id),
                    (nameof(_workout.WorkoutContentId), _workout.WorkoutContentId),
                    (nameof(_workout.WorkoutFormat.Routine), _workout.WorkoutFormat.Routine),
                    (nameof(workout), workout?.Id),
                    (nameof(activeChallenge), activeChallenge?.Id)
                ]), Exception, EventTracking.Next.TrainingTechnicalErrorExceptions.LoadWorkoutMissingRoutineFormatException);
                PageControl((page, _) => page.PopAsync());
                pageDialogService.ShowErrorAlert("Could not start training. Please try again");
                return;
            }
            Format = routineFormat;
            WorkoutTitle = _workout.Title;
            
            WorkoutImageUrl = _workout.Head.ThumbnailUrl;
            HighResImageUrl = _workout.Head.FullscreenImageUrl;
            TrainerName = _workout.Trainer?.Name;
            var isAccessible = IsAccessible();
            // Downloads need both access (payable or subscribed) and the workout's own download
            // flag.
            IsDownloadAllowed = isAccessible && _workout.IsDownloadAllowed;

            VideoUrl = _workout.Body.ContentUrl;
            ContentType = _workout.Body.ContentType;
            LightBoxImageName = LocalImageNames.LightBoxesDefaultLightBoxForPopularTrainings;
            // Builds sections, then sequences, then tutorial rows. Rest text sums the rest
            // interval once per RepeatCount, so an interval worth 30 seconds repeated 3 times
            // gives "90 sec rest"; without a rest step the text is null. A sequence with Repeat 3
            // is named "3x". Each row's Id is the step's RoutineId, which StepChanged and the
            // chain interpreter later match.
            Sections = _workout.ToTextWorkoutSections()
                .Select(s => new TextWorkoutSectionViewModel
                {
                    Header = s.GetName(),
                    RestDuration = s.RestStep != null
                        ? $"{Enumerable.Repeat(s.RestStep.Interval, s.RestStep.RepeatCount).SumOrDefault(GetDurationInSeconds)} sec rest"
                        : null,
                    TutorialsSequence = s.Steps
                        .Select(x => new TutorialsSequenceViewModel
                        {
                            Name = $"{x.Repeat}x",
                            RestDuration = x.RestStep != null
                                ? $"{Enumerable.Repeat(x.RestStep.Interval, x.RestStep.RepeatCount).SumOrDefault(y => y.GetDurationInSeconds())} sec rest"
                                : null,
                            Tutorials = x.Steps
                                .Select(c => new TutorialItemViewModel
                                {
                                    Id = c.RoutineId,
                                    Name = c.Title(),
                                    SetsNum = 1,
                                    Thumbnail = c.RoutineHead().ThumbnailUrl,
                                    Subtitle = GetTutorialDurationText(c.RoutineDuration())
                                }).ToList()
                        }).ToList()
                })
                .ToList();
            Title = _workout.Title;
            ShortDescription = _workout.Body.DescriptionText;
            
            // Rep durations become "N reps" and Time durations become seconds with " sec". Both
            // check that the value is at least zero before formatting, and any other duration type
            // yields a null subtitle.
            static string GetTutorialDurationText(PfxWorkoutTime duration)
            {
                return duration.DurationType switch
                {
                    PfxWorkoutDurationType.Rep => $"{duration.DurationValue.AssertIsGreaterOrEqual(0, nameof(duration.DurationValue))} reps",
                    PfxWorkoutDurationType.Time => $"{GetDurationInSeconds(duration.DurationValue.AssertIsGreaterOrEqual(0, nameof(duration.DurationValue)))} sec",
                    _ => null
                };
            }
        }
        catch (Exception e)
        {
            // Reached by any exception in loading or mapping, including a failed service result.
            // The page is popped and the user is alerted.
            mxDebug($"{nameof(WorkoutDetailsViewModel)} {nameof(LoadWorkoutAsync)} {nameof(Equals)} failed with {e} on Thread {Thread.CurrentThread.ManagedThreadId}");
            PageControl((page, _) => page.PopAsync());
            pageDialogService.ShowErrorAlert("Could not start training. Please try again.");
        }
        finally
        {
            IsSaving = false;
            // Logs the reset flag together with the current stack trace.
            mxDebug($"{nameof(WorkoutDetailsViewModel)} {nameof(LoadWorkoutAsync)} {nameof(IsSaving)} = {IsSaving} {Environment.StackTrace}");
        }
    }

    /// <summary>
    /// Returns early when CheckMembershipUpgradeAsync reports true, before the item is even
    /// inspected.
    /// </summary>
    private async Task OpenTutorialAsync(object item)
    {
        if (await CheckMembershipUpgradeAsync())
            return;
            
        if (item is not TutorialItemViewModel tutorialItem)
            return;

        // When a sessions tabbed page is already on the navigation stack, the first step whose
        // RoutineId equals the row's Id is pushed as a routine page through the coordinator.
        // FirstOrDefault gives null when nothing matches.
        if (pageHandlerService.DoesPageExistInTheNavigationStack<SessionsTabbedPage>())
        {
            PageControl((page, coordinator) =>
            {
                var pfxWorkout = _workout.ToTextWorkoutSections()
                    .SelectMany(x => x.Steps)
                    .FirstOrDefault(x => x.RoutineId == tutorialItem.Id);
                coordinator.Push(new TutorialFactory(this).BuildRoutine(pfxWorkout, _workout), animated: true);
            });
            return;
        }

        // Otherwise the user must first dismiss an alert. The start-from-overview event is then
        // tracked before the tutorial page is pushed.
        await pageDialogService.DisplayAlertAsync("Working Out Now!",
            "Swipe to the next page to see another part of this week's workout or press the back button to go back to the old version of the app",
            "Okay");
        
        TrackWorkoutEvent(
            TrackingName.PWorkoutInProgress,
            TrackingName.WorkoutActionValuesStart,
            TrackingName.WorkoutActionValuesOverview,
            ActivityEntry.Start,
            Workout.Id,
            _workout.WorkoutContentId,
            _workout.Language,
            _workout.WorkoutTitle,
            _workout.RoutineId,
            _workout.BodyAreas.AsString(),
            _workout.InvestedTime.AsString(),
            null,
            _workout.Body.ContentType,
            _workout.WorkoutFormat.Routine,
            null,
            _workout.WorkoutFocus.AsString(),
            null,
            true,
            trainer: null,
            isStartFromPreviouslyStarted: false,
            challenge: activeChallenge);
        
        PageControl((page, _) =>
        {
            // The closure captures item as object, so the type test is repeated before Id is used.
            if (item is not TutorialItemViewModel tutorial)
                return;

            // The interpreter is built from the text sections, contents and equipment. MoveTo
            // positions it on the tapped tutorial's Id, and the resulting step supplies the
            // routine id and title for the page.
            var interpreter = new ChainInterpreter(
                _workout.ToTextWorkoutSections(), _workout.FullContents, _workout.Equipments);
            var workoutStep = interpreter.MoveTo(tutorial.Id);

            // The page is not swipeable and offers no alternatives. Its callbacks route start taps
            // to OnTutorialStartClick and step changes to StepChanged.
            page.PushAsync(new TutorialVideoPage(_workout, workoutStep.Step.RoutineId, this,
                workoutServicesClient, workoutStep.Step.Title(), tutorial.SetsNum,
                includeAlternatives: false,
                swipeable: false,
                onStartClickCallback: OnTutorialStartClick, onStepChanged: StepChanged));
        });

        await Task.CompletedTask;
    }

    /// <summary>
    /// Flattens sections, sequences and rows, then copies the thumbnail and subtitle onto the first
    /// row with the same Id. Later rows with that Id keep their old values.
    /// </summary>
    private void StepChanged(TutorialItemViewModel tutorial)
    {
        var tutorialInGroup = Sections.SelectMany(x => x.TutorialsSequence).SelectMany(x => x.Tutorials);
        var tutorialInSection = tutorialInGroup.FirstOrDefault(x => x.Id == tutorial.Id);
        if (tutorialInSection != null)
        {
            tutorialInSection.Thumbnail = tutorial.Thumbnail;
            tutorialInSection.Subtitle = tutorial.Subtitle;
        }
    }

    /// <summary>
    /// The returned bool tells the tutorial page whether the start went ahead. Without access it
    /// opens the benefits page and returns false. If the current page already shows this workout
    /// and routine, it pops that page and returns true. A resumed paused session returns false.
    /// </summary>
    private async Task<bool> OnTutorialStartClick(TutorialItemViewModel tutorial)
    {
        if (!IsAccessible())
        {
            await _membershipUpgradeHandler.ShowMembershipBenefitsPageAsync(TrackingData);
            return false;
        }

        var currentNavigationPage = PageNavigationHelper.GetCurrentNavigationPage();
        if (IsCurrentPageCorrect(tutorial.Id, currentNavigationPage))
        {
            PageControl(async (_, coordinator) =>
            {
                await coordinator.PopAsync(animated: true);
            });
            return true;
        }

        if (tutorial == null || await IsPausedSameWorkoutAsync(tutorial))
            return false;

        // Plain workouts and program workouts create their in-progress session differently; the
        // program path passes the attached FullProgram.
        var workoutInProgress = _programWorkout == null
            ? await CreateWorkoutInProgressAsync(tutorial)
            : await CreateProgramWorkoutInProgressAsync(tutorial, _programWorkout.Workout.FullProgram);

        workoutInProgress.StartTime = DateTime.Now;
        // Speed finalising is switched on only for cardio-focused workouts.
        workoutInProgress.FinalizeSpeedResult.FinalizeSpeed = _workout.WorkoutFocus == WorkoutFocus.Cardio;

        // The session is written to the repository before it becomes the active session.
        await sessionsInProgressRepository.WriteAsync(workoutInProgress);
        SessionMonitor.ActiveSession = workoutInProgress;

        TrackActivityLogDateEvent(
            TrackingName.Interactions,
            "Start workout_workout",
            _workout.Title,
            TrackingName.CommonTypeValuePlanned,
            workoutInProgress);
        
        TrackingHelper.TrackWorkoutStartEvent(
            TrackingName.Interactions,
            TrackingName.InteractionWorkoutValuesStartWorkout,
            _workout.WorkoutTitle,
            ActivityEntry.Start,
            Workout.Id,
            Workout.RoutineId,
            null,
            _workout.WorkoutFocus.AsString(),
            new WorkoutTagsByType(workout.Tags),
            _workout.BodyAreas,
            _workout.TargetGroup,
            _workout.Format,
            trackInfo: null,
            activeChallenge);

        // After tracking, the workout streak is checked, the completion job is scheduled and true
        // is returned.
        await Forms.CheckWorkoutStreakAndOpenStreakCongratulationsScreenAsync(StreakCheckInSource.Started, pageDialogService: pageDialogService);
        programWorkoutCompleteJobScheduler.ScheduleCompletation();
        return true;
    }
    
    private bool IsAccessible()
    {
        // Access is granted by the workout's Payable flag or by a subscription. A null _workout
        // counts as not payable.
        return (_workout?.Payable ?? false) || UserManager.IsSubscribed;
    }

    private bool IsCurrentPageCorrect(string tutorialId, Page currentPage)
    {
        // True only when the current page is a PfxTutorialVideoPage2 that shows the same workout
        // id and the same routine id. The static Equals calls also handle null values.
        if (currentPage is not PfxTutorialVideoPage2 currentTutorialVideoPage)
            return false;
            
        return Equals(currentTutorialVideoPage.ContextWorkout.Id, _workout.Id)
               && Equals(currentTutorialVideoPage.CurrentRoutine.Id, tutorialId);
    }
    
    private async Task<bool> IsPausedSameWorkoutAsync(TutorialItemViewModel tutorial)
    {
        // Filters paused sessions by parent workout id, compared with EqualsNoCase, and then by a
        // null StartTime. A null result means there is nothing to resume.
        var pausedSessionSameWorkout = (await sessionsInProgressRepository.GetPausedSessionAsync())
            .FirstIfOnly(x => x.ParentPfxWorkout.Id.EqualsNoCase(_workout.Id))
            ?.FirstIfOnly(x => x.StartTime == null);
        
        if (pausedSessionSameWorkout == null)
            return false;
        
        // The visibility write runs in a task that is not awaited, so activation and navigation
        // below do not wait for it.
        Task.Factory.StartNew(async () =>
        {
            pausedSessionSameWorkout.IsVisible = true;
            await sessionsInProgressRepository.WriteAsync(pausedSessionSameWorkout);
        });
        
        // The paused session becomes active, the current navigation is stored and the session's
        // page is pushed modally. Returning true makes OnTutorialStartClick stop without creating
        // a new session.
        SessionMonitor.ActiveSession = pausedSessionSameWorkout;
        PageNavigationHelper.StorePageNavigation(this);
        GetPageModal(MainPageModel.Current, autoDispose: false).PushAsync(pausedSessionSameWorkout.GetTrackingDetails().CreateSendDailyPlanProjector().GetSessionPageCreator().CreatePage(pausedSessionSameWorkout));

        return true;
    }

    #endregion
}
