using System.Globalization;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Models;
using LORVINOR.Utilities.Helpers;
using BradeNor.Resources;
using BradeNor.Workouts.WorkoutsList.Views;

namespace BradeNor.Workouts.WorkoutsList
{
    /// <summary>
    /// The app's texts by their keys (the string resources); a key without a text reads as itself.
    /// </summary>
    public class AppLanguage
    {
        public static AppLanguage Instance { get; } = new();

        public CultureInfo Culture { get; private set; } = CultureInfo.CurrentUICulture;

        public string GetValue(string key) => Strings.ResourceManager.GetString(key, Culture) ?? key;

        /// <summary>
        /// Texts in that language from now on; none keeps the device's language.
        /// </summary>
        public Task Load(string language)
        {
            Culture = language is null ? CultureInfo.CurrentUICulture : CultureInfo.GetCultureInfo(language);
            return Task.CompletedTask;
        }
    }

    public static class ContreeString
    {
        public const string WORKOUTS_START_CTA_TEXT = "WORKOUTS_START_CTA_TEXT";
    }

    public static class WorkoutsParameterKeys
    {
        public const string Type = "Type";
    }

    public static class ParameterKeys
    {
        public const string Redirect = "Redirect";
    }

    public static class ListConstants
    {
        public const string ListIdKey = "ListId";
    }

    /// <summary>
    /// Every workout of the library as one list.
    /// </summary>
    public class L3Service
    {
        readonly IWorkoutsService _workoutsService = DependencyContainer.Resolve<IWorkoutsService>();

        public async Task<HugeWorkoutCollection> GetAllWorkoutsIfAvailable(bool checkCollectionTrainer)
        {
            var workouts = await _workoutsService.GetAllWorkouts(false);
            var all = new HugeWorkoutCollection { Id = "all", Name = Strings.AllWorkoutsText, Routines = workouts.AllRoutines.ToList() };
            if (checkCollectionTrainer)
                TrainerManager.CheckCollectionTrainers(collections: workouts.Collections, analytics: false, workouts: all.Routines);
            return all;
        }
    }

    /// <summary>
    /// The trainers of the workouts the member sees, for the trainer filter; and whether the free plan
    /// limits what the member can start.
    /// </summary>
    public static class TrainerManager
    {
        public static List<TrainerModel> Trainers { get; private set; } = new();

        public static bool FreemiumEnabled => !DependencyContainer.Resolve<IUserManager>().IsPremium;

        public static void CheckCollectionTrainers(List<HugeWorkoutCollection> collections, bool analytics, List<PredefinedRoutine> workouts)
        {
            Trainers = (workouts ?? collections?.SelectMany(c => c.Routines).ToList() ?? [])
                .Where(w => !string.IsNullOrEmpty(w.Trainer)).Select(w => w.Trainer).Distinct()
                .Select(name => new TrainerModel { Id = name, Name = name }).ToList();
            if (analytics)
                Analytics.TrackEvent("workout_trainers", new() { ["count"] = Trainers.Count });
        }
    }

    /// <summary>
    /// The filters the member chose last on the home screen's workouts.
    /// </summary>
    public static class UserInterestManager
    {
        const string HomeL3FiltersKey = "workouts_home_filters";

        public static Dictionary<GroupType, List<string>> GetHomeL3Filters() =>
            PreferenceHelper.GetPreferenceValue<Dictionary<GroupType, List<string>>>(HomeL3FiltersKey) ?? new();

        public static void SetHomeL3Filters(Dictionary<GroupType, List<string>> filters) =>
            PreferenceHelper.SetPreferenceValue(HomeL3FiltersKey, filters);
    }

    public static class WorkoutsFilterHelper
    {
        /// <summary>
        /// The filters without the member's own picks: only what the list was opened with (its
        /// collection) stays.
        /// </summary>
        public static Dictionary<GroupType, List<string>> ClearAllSoftFilters(Dictionary<GroupType, List<string>> filters) =>
            (filters ?? new()).Where(f => f.Key == GroupType.Category).ToDictionary(f => f.Key, f => f.Value);
    }

    /// <summary>
    /// A difficulty chip's range of levels (1 beginner to 3 advanced).
    /// </summary>
    public class DifficultyRange
    {
        public int MinDifficulty { get; set; }
        public int MaxDifficulty { get; set; }
    }

    /// <summary>
    /// The list's filter: each list with values lets through only the workouts matching one of them.
    /// </summary>
    public class L3Filter
    {
        public List<string> Equipment { get; set; } = new();
        /// <summary>Longest lengths in minutes.</summary>
        public List<int> Length { get; set; } = new();
        /// <summary>Levels, 1 beginner to 3 advanced.</summary>
        public List<int> Intensity { get; set; } = new();
        /// <summary>Collections the workout is in.</summary>
        public List<string> MusicType { get; set; } = new();
        public List<string> BodyArea { get; set; } = new();
        public List<string> Trainers { get; set; } = new();
        /// <summary>Class types and formats.</summary>
        public List<string> Benefits { get; set; } = new();

        static readonly string[] Levels = ["Beginner", "Intermediate", "Advanced"];

        public bool Apply(PredefinedRoutineViewModel viewModel)
        {
            var routine = viewModel.Routine;
            return (Equipment.Count == 0 || routine.Equipment.Any(Equipment.Contains))
                && (Length.Count == 0 || Length.Any(max => routine.TotalDuration <= max))
                && (Intensity.Count == 0 || Intensity.Contains(Array.IndexOf(Levels, routine.Level) + 1))
                && (MusicType.Count == 0 || routine.Category.Any(MusicType.Contains))
                && (BodyArea.Count == 0 || BodyArea.Contains(routine.FocusArea))
                && (Trainers.Count == 0 || Trainers.Contains(routine.Trainer))
                && (Benefits.Count == 0 || Benefits.Contains(routine.ClassType) || Benefits.Contains(routine.Format));
        }
    }

    /// <summary>
    /// Opens the workouts pages by their identifiers, as links and the lists' taps do.
    /// </summary>
    public static class NavigateDL
    {
        public static Task To(string identifier, Dictionary<string, dynamic> parameters, object options)
        {
            parameters ??= new();
            if (identifier == LandingPageData.Identifier && parameters.TryGetValue(LandingPageData.KeyScreenType, out var screen) && screen == LandingPageData.ScreenNewFilter)
                return WorkoutsNavigation.OpenFilterAsync(null);
            if (identifier == L3Page.Identifier && parameters.TryGetValue("model", out var model) && model is PredefinedRoutineViewModel routine)
                return WorkoutsNavigation.OpenWorkoutAsync(routine.Routine);
            return Task.CompletedTask;
        }
    }

    public static class LandingPageData
    {
        public const string Identifier = "workouts_landing";
        public const string KeyScreenType = "screen_type";
        public const string ScreenNewFilter = "new_filter";
    }

    public static class L3Page
    {
        public const string Identifier = "workouts_l3";
        public const string Id = "id";
    }

    /// <summary>
    /// The list's taps as the analytics count them.
    /// </summary>
    public static class ListService
    {
        public static void TrackListRedirectL1Component(int listId, int index, bool couldVerifyUnlock, bool trackRedirectCTA) =>
            Analytics.TrackEvent("list_redirect_l1", new() { ["list"] = listId, ["index"] = index });

        public static void TrackListRedirectCTA(int listId, string calledFrom) =>
            Analytics.TrackEvent("list_redirect_cta", new() { ["list"] = listId, ["from"] = calledFrom });
    }

    /// <summary>
    /// The list's sections as its tiles show them, and the list it was opened from.
    /// </summary>
    public class ListParentViewModel
    {
        public List<List<object>> SectionedItems { get; } = new();

        public int ListId { get; private set; }

        public string Calledfrom { get; set; }

        public void LoadMagazineInfo(int listId) => ListId = listId;
    }

    public class WorkoutsInteractionModel
    {
    }

    public class T_GRID_SINGLE_ITEM_4x4_VERT_RAW
    {
        public object RedirectAction { get; set; }
    }

    public class AppRedirectModel
    {
        public string Id { get; set; }
        public List<object> Data { get; set; } = new();
    }

    public class RoutineData
    {
        public const string Identifier = "routine";
        public string RoutineId { get; set; }
    }

    public static class Log
    {
        public static void LogError(string where, Exception exception) => Serilog.Log.Error(exception, "{Where} failed", where);
    }
}
