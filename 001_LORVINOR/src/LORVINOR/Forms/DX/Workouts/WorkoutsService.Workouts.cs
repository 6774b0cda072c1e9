using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Core;
using LORVINOR.Models;
using BradeNor.Utils;
using Serilog;

namespace LORVINOR.Forms.DX.Workouts;

/// <summary>
/// The workout library from the backend: its collections, the workouts picked for the member, the
/// filter's groups, and whether the member is reminded to build their fitness profile.
/// </summary>
public partial class WorkoutsService
{
    HugeWorkouts _workouts;
    List<string> _forYouIds;

    public async Task<HugeWorkouts> GetAllWorkouts(bool forceRefresh)
    {
        if (_workouts is not null && !forceRefresh)
            return _workouts;
        var filters = await _pfxService.GetWorkoutFilters();
        if (filters.HasValue)
            BuyTab.Groups = filters.Response;
        var response = await _pfxService.GetWorkouts();
        if (!response.HasValue)
        {
            Log.Warning("Workouts could not be loaded: {Error}", response.ExtendedData);
            return _workouts ?? new HugeWorkouts();
        }
        foreach (var routine in response.Response.AllRoutines)
            LocalManager.SetWorkoutMinutes(routine.DefaultId, routine.TotalDuration);
        return _workouts = response.Response;
    }

    public async Task<HugeWorkoutCollection> GetWorkoutsForYou()
    {
        var response = await _pfxService.GetWorkoutsForYou();
        var collection = response.Response ?? new HugeWorkoutCollection();
        workoutsForYouNotReady = response.HasValue && collection.Routines.Count == 0;
        _forYouIds = collection.Routines.Select(r => r.Id).ToList();
        return collection;
    }

    public async Task<HugeWorkoutCollection> GetLateral(string lateralId) =>
        (await GetAllWorkouts(false)).Collections.FirstOrDefault(c => c.Id == lateralId);

    public List<PredefinedRoutine> Filter(WorkoutFilterBehaviour filterBehaviour, List<PredefinedRoutine> allRoutines,
        Dictionary<GroupType, List<string>> filters) =>
        (filterBehaviour ?? new WorkoutFilterBehaviour()).Filter(allRoutines, filters);

    /// <summary>
    /// Asks the backend again; when the workouts picked for the member changed, the screens showing
    /// them hear of it.
    /// </summary>
    public async Task CheckIfWorkoutsChanged()
    {
        var before = _forYouIds;
        await GetAllWorkouts(true);
        var forYou = await GetWorkoutsForYou();
        if (before is null || !before.SequenceEqual(_forYouIds))
            WeakReferenceMessenger.Default.Send(new RecommendedWorkoutsChangedMessage(forYou.Routines));
    }

    /// <summary>
    /// A signed-in member who has not built their fitness profile is reminded, unless they closed the
    /// reminder; after "remind me later" it comes back a day later.
    /// </summary>
    public bool ShouldShowProfileBuilderReminder(bool checkLastShownAt)
    {
        if (_userManager.CurrentUserDetails is null || ProfileBuilderReminderIsInOpenState || !workoutsForYouNotReady)
            return false;
        if (_popupShownHelper.WasShown(PopupDetails.Location.ProfileBuilder))
            return false;
        var lastShownAt = _popupShownHelper.LastShownAt(PopupDetails.Location.ProfileBuilder);
        return !checkLastShownAt || lastShownAt is null || DateTime.UtcNow - lastShownAt >= TimeSpan.FromDays(1);
    }

    /// <summary>
    /// Keeps the goal picked in the profile builder at the backend, then asks again for the workouts
    /// picked for the member, so the screens showing them hear of the new ones.
    /// </summary>
    public async Task<bool> SaveFitnessGoal(string goal)
    {
        var response = await _pfxService.SaveFitnessGoal(goal);
        if (!response.HasValue)
        {
            Log.Warning("The fitness goal could not be saved: {Error}", response.ExtendedData);
            return false;
        }
        await CheckIfWorkoutsChanged();
        return true;
    }

    public string GetNewLabelText(TrainingType type, WorkoutCollectionDisplayType displayType = WorkoutCollectionDisplayType.TrainingType) =>
        type == TrainingType.Nutrition ? "New recipe" : "New";
}

/// <summary>
/// The workouts picked for the member changed.
/// </summary>
public class RecommendedWorkoutsChangedMessage(List<PredefinedRoutine> routines, bool canUseCache = false)
    : CommunityToolkit.Mvvm.Messaging.Messages.ValueChangedMessage<List<PredefinedRoutine>>(routines)
{
    public List<PredefinedRoutine> RecommendedWorkouts => Value;

    public bool CanUseCache { get; } = canUseCache;
}
