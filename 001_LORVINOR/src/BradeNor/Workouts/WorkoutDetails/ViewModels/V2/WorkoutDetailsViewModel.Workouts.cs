/*
 * Loads a workout into the details page's bindable state, starts it, and ends it. UpdateDataAsync
 * fills the page's fields from the loaded workout. StartWorkoutAsync either pushes the full-screen
 * video page or opens the first tutorial of a text workout. The video page calls back into
 * CompleteWorkout, which takes the in-progress session and asks the member whether to save it. All
 * three steps read the same `_workout` field, so each one does nothing useful until that field has
 * been loaded.
 */
using LORVINOR.Forms;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor.Features.Workouts.SaveWorkout.ViewModels;
using BradeNor.Features.Workouts.SaveWorkout.Views;
using BradeNor.Workouts.WorkoutDetails.ViewModels.V2.TextBased;
using CommunityToolkit.Maui.Views;

namespace BradeNor.Workouts.WorkoutDetails.ViewModels.V2;

public partial class WorkoutDetailsViewModel
{
    string _workoutTitle;
    string _workoutImageUrl;
    string _highResImageUrl;
    string _shortDescription;
    bool _isDownloadAllowed;

    public string WorkoutTitle
    {
        get => _workoutTitle;
        set => SetProperty(ref _workoutTitle, value);
    }

    public string WorkoutImageUrl
    {
        get => _workoutImageUrl;
        set => SetProperty(ref _workoutImageUrl, value);
    }

    public string HighResImageUrl
    {
        get => _highResImageUrl;
        set => SetProperty(ref _highResImageUrl, value);
    }

    public string ShortDescription
    {
        get => _shortDescription;
        set => SetProperty(ref _shortDescription, value);
    }

    public bool IsDownloadAllowed
    {
        get => _isDownloadAllowed;
        set => SetProperty(ref _isDownloadAllowed, value);
    }

    public string LightBoxImageName { get; set; }

    /// <summary>
    /// Computed from Title and has no setter to raise a change, so UpdateDataAsync raises it by
    /// hand once a workout has loaded.
    /// </summary>
    public bool IsTitleVisible => !string.IsNullOrEmpty(Title);

    public Color TitleColor => HasTranslucentNavigationBar ? Colors.White : Colors.Black;

    public Color BackgroundColor => Colors.White;

    /// <summary>
    /// Both format flags derive from WorkoutType, so they are only re-read when UpdateDataAsync
    /// raises their changes.
    /// </summary>
    public bool IsTextWorkout => WorkoutType == WorkoutFormat.Text;

    public bool IsVideoWorkout => WorkoutType == WorkoutFormat.Video;

    protected override PfxFullWorkout LoadedWorkout => _workout;

    /// <summary>
    /// Locked content is exactly content the member can't access.
    /// </summary>
    protected override bool IsPremiumContentLocked() => !IsAccessible();

    /// <summary>
    /// Loads the workout and shows it: its sections of exercises, or its video.
    /// </summary>
    async Task UpdateDataAsync()
    {
        // When loading leaves `_workout` null, every field keeps its earlier value and no change
        // is raised.
        await LoadWorkoutAsync();
        if (_workout is null)
            return;
        ID = _workout.Id;
        Name = _workout.Title;
        ThumbnailURL = _workout.Head.ThumbnailUrl;
        // InvestedTime counts minutes, so 45 becomes a 45-minute duration.
        Duration = TimeSpan.FromMinutes(_workout.InvestedTime);
        // Either no trainers or the single TrainerName, never an entry that is an empty name.
        Trainers = string.IsNullOrEmpty(TrainerName) ? [] : [TrainerName];
        // These are computed properties with no setters of their own, so bindings only refresh
        // when they are raised here, after the fields they read are set.
        OnPropertyChanged(nameof(DurationInMinutes));
        OnPropertyChanged(nameof(WithTrainers));
        OnPropertyChanged(nameof(IsTitleVisible));
        OnPropertyChanged(nameof(IsTextWorkout));
        OnPropertyChanged(nameof(IsVideoWorkout));
    }

    /// <summary>
    /// Starts the workout: a video workout plays full screen, a text workout starts its session from
    /// its first exercise.
    /// </summary>
    internal async Task StartWorkoutAsync()
    {
        // The null check runs first, so the membership prompt never shows for a workout that
        // hasn't loaded; a true answer from the check stops the start.
        if (_workout is null || await CheckMembershipUpgradeAsync())
            return;
        if (WorkoutType == WorkoutFormat.Video)
        {
            // The video page ends the workout through this callback; the return keeps a video
            // workout from also opening a tutorial.
            await Navigation.PushAsync(new FullscreenWorkoutPage(new FSWorkoutViewModel(this, () => CompleteWorkout(CompleteWorkoutReason.VideoCompleted))));
            return;
        }
        // Flattens sections, then sequences, then tutorials, in order, and takes the very first;
        // null Sections or a workout with no tutorials starts nothing.
        var first = Sections?.SelectMany(s => s.TutorialsSequence).SelectMany(s => s.Tutorials).FirstOrDefault();
        if (first is not null)
            await OnTutorialStartClick(first);
    }

    /// <summary>
    /// Ends the workout: the member saves it (it counts in their activity, and they tell how it went)
    /// or leaves it unsaved.
    /// </summary>
    void CompleteWorkout(CompleteWorkoutReason reason)
    {
        // The session started for this workout, if any; without one, the start time is estimated
        // as the workout's full Duration before now.
        var session = Forms.GetService<ISessionsInProgressRepository>().Take(_workout?.Id);
        var startedAt = session?.StartTime ?? DateTime.Now - Duration;
        // The popup is hosted on the shell's current page, or else on the first window's page;
        // with neither, no popup shows and nothing is saved.
        var page = Shell.Current?.CurrentPage ?? Application.Current?.Windows.FirstOrDefault()?.Page;
        page?.ShowPopup(new SaveWorkoutPopup(async save =>
        {
            if (!save || _workout is null)
                return;
            // Elapsed minutes are rounded, with a floor of one: 20 seconds gives 0.33, which
            // rounds to 0 and is raised to 1; 150 seconds gives 2.5, which rounds to even, so 2.
            var minutes = Math.Max(1, (int)Math.Round((DateTime.Now - startedAt).TotalMinutes));
            await Navigation.PushAsync(new CompletedWorkoutPage(new CompletedWorkoutViewModel(_workout.Id, _workout.Title, minutes)));
        }));
    }
}

/// <summary>
/// Starts the workout of a details page.
/// </summary>
public class StartWorkoutAsyncCommand(WorkoutDetailsViewModel viewModel)
{
    public Task ExecuteAsync() => viewModel.StartWorkoutAsync();
}
