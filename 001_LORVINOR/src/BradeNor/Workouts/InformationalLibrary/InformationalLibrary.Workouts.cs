/*
 * Builds the view models of the informational library's list and detail pages, plus small helpers
 * they use for alerts, errors and navigation. The list loads every group from the backend when its
 * select command runs, and wires each item to push a detail page. The detail page loads its item
 * by id and fills its display properties. It then either plays the video full screen or sends a
 * locked member to the upgrade page.
 */
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Forms.Upgrade;
using LORVINOR.Models;
using LORVINOR.Utilities;
using BradeNor.Workouts.WorkoutDetails;
using Serilog;

namespace BradeNor.Workouts.InformationalLibrary;

public partial class InformationalLibraryPageViewModel
{
    /// <summary>
    /// The informational library, group by group; tapping an item opens it.
    /// </summary>
    public InformationalLibraryPageViewModel()
    {
        _dialogService = DependencyContainer.Resolve<IDialogService>();
        // Running the select command loads the whole library; each item opens through the shared
        // command built in LoadAsync.
        SelectItemCommand = new Command(async () => await LoadAsync());
    }

    /// <summary>
    /// Any access short of full internet, such as constrained, local or none, counts as not
    /// connected.
    /// </summary>
    bool IsNotConnected => Connectivity.Current.NetworkAccess != NetworkAccess.Internet;

    async Task LoadAsync()
    {
        IsBusy = true;
        var response = await DependencyContainer.Resolve<IPFX>().GetInformationalLibrary();
        // One command serves every item. It pushes without awaiting and passes the routine's first
        // category for tracking, which is null when that list is empty.
        var open = new Command<PredefinedRoutineViewModel>(item => _ = Navigation.PushAsync(
            new InformationalLibraryDetailPage(new InformationalLibraryDetailPageViewModel(item.Routine, item.Routine.Category.FirstOrDefault()))));
        // A response with no value gives an empty collection, not an error, so the page shows no
        // groups.
        Items = new SmartObservableCollection<RoutinesGroup>((response.Response ?? []).Select(g =>
            new RoutinesGroup(g.Name, g.Routines.Select(r => new PredefinedRoutineViewModel(r, open)))));
        IsBusy = false;
        // Raised after Items is replaced so bindings read the visibility flags again.
        OnPropertyChanged(nameof(AreItemsVisible));
        OnPropertyChanged(nameof(IsOfflineNotificationVisible));
    }
}

public partial class RoutinesGroup
{
    /// <summary>
    /// Hands the routines to the base type's constructor and keeps the group's name.
    /// </summary>
    public RoutinesGroup(string name, IEnumerable<PredefinedRoutineViewModel> routines) : base(routines)
    {
        Name = name;
    }
}

public partial class InformationalLibraryDetailPageViewModel
{
    /// <summary>
    /// An item of the library: its text and its video, which a member starts full screen.
    /// </summary>
    public InformationalLibraryDetailPageViewModel(PredefinedRoutine routine, string workoutCategoryForTracking)
    {
        _routine = routine;
        _id = routine.Id;
        _workoutCategoryForTracking = workoutCategoryForTracking;
        _userManager = DependencyContainer.Resolve<IUserManager>();
        _membershipUpgradeHandler = DependencyContainer.Resolve<IMembershipUpgradeHandler>();
        StartWorkoutCommand = new Command(async () => await StartAsync());
    }

    /// <summary>
    /// The item with its video, from the backend; an item no longer there fails the page.
    /// </summary>
    async Task LoadItemAsync()
    {
        // A Failure code maps to status 410 (Gone) and any other failure to 0, so a caller can
        // tell a removed item from other errors.
        var response = await DependencyContainer.Resolve<IPFX>().GetInformationalLibraryItem(_id);
        if (!response.HasValue)
            throw new ServiceRequestFailedException(response.ResponseCode == PFXResponseCodes.Failure ? 410 : 0, response.ExtendedData);
        // The backend's copy replaces the routine given to the constructor, so later reads see it.
        _routine = response.Response;
        ID = _routine.Id;
        Name = _routine.Name;
        Title = _routine.Name;
        TrainerName = _routine.Trainer;
        VideoUrl = _routine.VideoUrl;
        ContentType = _routine.ContentType;
        Description = _routine.Description;
        ThumbnailURL = _routine.ThumbnailUrl;
        // Whole minutes, e.g. a TotalDuration of 30 gives "30 min".
        DurationInMinutes = $"{_routine.TotalDuration} min";
        IsPremium = _routine.IsPremium;
        // IsUnlockedContent is read only after IsPremium is set, and its change is raised by hand
        // so bindings pick it up.
        ButtonText = IsUnlockedContent ? BradeNor.Resources.Strings.WatchVideoText : BradeNor.Resources.Strings.UnlockVideoText;
        OnPropertyChanged(nameof(IsUnlockedContent));
    }

    /// <summary>
    /// Plays the video; locked content offers the member the upgrade instead.
    /// </summary>
    async Task StartAsync()
    {
        // A locked member gets the upgrade page, tagged with this page's name, and reaches neither
        // tracking nor playback.
        if (!IsUnlockedContent)
        {
            await _membershipUpgradeHandler.ShowMembershipBenefitsPageAsync(new AnalyticsProperties { ["screen"] = nameof(InformationalLibraryDetailPage) });
            return;
        }
        // The start is tracked before the player is pushed.
        TrackWorkoutVideoEngagementEvent("start");
        await Navigation.PushAsync(new FullscreenWorkoutPage(new FSWorkoutViewModel(this, null)));
    }
}

/// <summary>
/// The kinds of handbook content that are open to every member.
/// </summary>
public static class WorkoutHandBookTypes
{
    public const string TYPE_1_0 = "TYPE_1_0";
    public const string TYPE_1_9 = "TYPE_1_9";
    public const string TYPE_1_10 = "TYPE_1_10";
}

/// <summary>
/// A request the backend refused, with its status.
/// </summary>
public class ServiceRequestFailedException(int statusCode, string message) : Exception(message)
{
    public int StatusCode { get; } = statusCode;
}

public enum PageAlertType
{
    VisualElement
}

public record AlertConfiguration(string Message, bool IsCritical)
{
    /// <summary>
    /// Looks the key up with the current UI culture and falls back to the key itself, so a missing
    /// entry shows the raw key.
    /// </summary>
    public static AlertConfiguration CriticalLocalizedMessage(string key) =>
        new(BradeNor.Resources.Strings.ResourceManager.GetString(key) ?? key, true);
}

public static class PFLocalizableString
{
    /// <summary>
    /// Matches the resource key of the workout-not-available text, so CriticalLocalizedMessage
    /// finds it.
    /// </summary>
    public const string WORKOUT_NOT_AVAILABLE_ALERT = "WORKOUT_NOT_AVAILABLE_ALERT";
}

public static class AlertService
{
    /// <summary>
    /// The title is always the workout error title, whatever the configuration holds.
    /// </summary>
    public static Task ShowAlert(AlertConfiguration configuration, PageAlertType type) =>
        DependencyContainer.Resolve<IPageDialogService>().DisplayAlertAsync(BradeNor.Resources.Strings.WorkoutErrorTitle, configuration.Message, BradeNor.Resources.Strings.OK);
}

public static class ShellExtensions
{
    /// <summary>
    /// Leaves the page the member is on.
    /// </summary>
    public static Task ForceGoBack(this Shell shell) => shell.Navigation.NavigationStack.Count > 1 ? shell.Navigation.PopAsync() : Task.CompletedTask;
}
