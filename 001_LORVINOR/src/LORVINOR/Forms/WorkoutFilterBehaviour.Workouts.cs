using System.Globalization;
using LORVINOR.Models;

namespace LORVINOR.Forms
{
    public partial class WorkoutFilterBehaviour
    {
        /// <summary>
        /// The workouts that every filtered group lets through: within a group a workout needs to match
        /// one of the picked chips (chips are picked by name), groups with nothing picked let all through.
        /// </summary>
        public List<PredefinedRoutine> Filter(IEnumerable<PredefinedRoutine> routines, Dictionary<GroupType, List<string>> selected)
        {
            var picked = (selected ?? new()).Where(s => s.Value?.Count > 0)
                .Select(s => Filters.Where(g => g.GroupType == s.Key).SelectMany(g => g.Items).Where(i => s.Value.Contains(i.Name)).ToList())
                .ToList();
            return routines.Where(r => picked.All(items => items.Any(i => i.IsMatch(r)))).ToList();
        }

        /// <summary>
        /// The page's parameters with the applied filters in them, each group's picks under its name.
        /// </summary>
        public Dictionary<string, object> Filter(ViewModelBase viewModel, Dictionary<GroupType, List<string>> filters)
        {
            var parameters = new Dictionary<string, object>(
                (viewModel as BradeNor.Workouts.WorkoutsList.ViewModels.WorkoutsViewModel)?.Parameters ?? new());
            foreach (var (group, values) in filters ?? new())
                parameters[group.ToString()] = values;
            return parameters;
        }
    }

    public abstract partial class BaseFilterItemModel
    {
        /// <summary>
        /// Whether the workout matches this chip; the matcher is set up on first use.
        /// </summary>
        public bool IsMatch(PredefinedRoutine routine)
        {
            if (_objToMatch is null)
                EvaluateMatchCriteria();
            return _objToMatch?.Invoke(routine) ?? false;
        }
    }

    /// <summary>
    /// The filter's groups of chips, as the backend serves them (kept from the last load of the
    /// workouts); a group the backend has none for comes back empty.
    /// </summary>
    public static class BuyTab
    {
        public static List<WorkoutFilterGroupData> Groups { get; set; } = new();

        public static WorkoutFilterGroupModel GetBuyTrainersFilter(List<TrainerModel> trainers, bool isSpanishTranslation = false) =>
            trainers?.Count > 0
                ? Group("Trainers", isSpanishTranslation, trainers.Select(t => new WorkoutFilterItemData { Name = t.Name, DisplayName = t.Name, Values = [t.Name] }))
                : Group("Trainers", isSpanishTranslation);

        public static WorkoutFilterGroupModel GetBuyDurationsFilter(bool isSpanishTranslation = false) => Group("Durations", isSpanishTranslation);

        public static WorkoutFilterGroupModel GetBuyEquipmentsFilter(bool isSpanishTranslation = false) => Group("Equipments", isSpanishTranslation);

        public static WorkoutFilterGroupModel GetBuyWorkoutFocusFilter(bool isSpanishTranslation = false) => Group("WorkoutFocus", isSpanishTranslation);

        public static WorkoutFilterGroupModel GetBuyWorkoutTypeFilter(bool isSpanishTranslation = false) => Group("WorkoutType", isSpanishTranslation);

        public static WorkoutFilterGroupModel GetBuyTrainingsFilter(bool isSpanishTranslation = false) => Group("Trainings", isSpanishTranslation);

        public static WorkoutFilterGroupModel GetBuyExerciseTypeFilter(bool isSpanishTranslation = false) => Group("ExerciseType", isSpanishTranslation);

        public static WorkoutFilterGroupModel GetBuyExerciseCoachesFilter(bool isSpanishTranslation = false) => Group("ExerciseCoaches", isSpanishTranslation);

        public static WorkoutFilterGroupModel GetBuyYogaPosesFilter(bool isSpanishTranslation = false) => Group("YogaPoses", isSpanishTranslation);

        static WorkoutFilterGroupModel Group(string key, bool spanish, IEnumerable<WorkoutFilterItemData> items = null)
        {
            var data = Groups.FirstOrDefault(g => g.Key == key);
            var groupType = data?.GroupType ?? (key == "Trainers" ? GroupType.Trainer : GroupType.None);
            return new WorkoutFilterGroupModel(groupType)
            {
                MaxColumn = data?.MaxColumn ?? 0,
                Items = (items ?? data?.Items ?? []).Select(i => Item(groupType, i, spanish)).ToList()
            };
        }

        static BaseFilterItemModel Item(GroupType groupType, WorkoutFilterItemData data, bool spanish)
        {
            BaseFilterItemModel item = data.Kind switch
            {
                "time" => new TimeFilterItemModel(groupType)
                {
                    StartTime = data.StartMinutes is { } start ? TimeSpan.FromMinutes(start) : null,
                    EndTime = data.EndMinutes is { } end ? TimeSpan.FromMinutes(end) : null
                },
                "none" => new NoneFilterItemModel(groupType),
                _ => new FilterItemModel(groupType)
            };
            item.Name = data.Name;
            item.DisplayName = spanish && data.DisplayNameEs is not null ? data.DisplayNameEs : data.DisplayName ?? data.Name;
            item.FilterValues = data.Values?.Count > 0 ? data.Values : [data.Name];
            item.Icon = data.Icon ?? string.Empty;
            item.OrderEn = item.OrderEs = item.WeightEn = item.WeightEs = data.Order;
            return item;
        }
    }

    /// <summary>
    /// What the member prefers for their workouts: where they train, and how long each workout of the
    /// library runs for them; and the language and the device's country the filter shows.
    /// </summary>
    public static class LocalManager
    {
        const string PreferredWorkoutLocationKey = "workouts_preferred_location";
        static readonly Dictionary<string, int> WorkoutMinutes = new();

        public static WorkoutLocation PreferredWorkoutLocation
        {
            get => Enum.TryParse<WorkoutLocation>(Preferences.Get(PreferredWorkoutLocationKey, null), out var location) ? location : WorkoutLocation.Gym;
            set => Preferences.Set(PreferredWorkoutLocationKey, value.ToString());
        }

        public static int WorkoutMinutesPreferenceFor(string workoutId) =>
            workoutId is not null && WorkoutMinutes.TryGetValue(workoutId, out var minutes) ? minutes : 0;

        public static void SetWorkoutMinutes(string workoutId, int minutes) => WorkoutMinutes[workoutId] = minutes;

        public static bool IsSpanish => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "es";

        public static bool IsMexicanCountry => RegionInfo.CurrentRegion.TwoLetterISORegionName == "MX";

        /// <summary>
        /// While set, the app shows the US texts everywhere.
        /// </summary>
        public static bool IsMobileUpdateUSOnly { get; set; }

        public static string GetDescription(this WorkoutLocation location) => location.ToString();
    }

    /// <summary>
    /// How a group of chips is picked: any number of chips, or one chip for all the groups.
    /// </summary>
    public enum FilterChipsGroupType
    {
        Multiple,
        Group
    }

    public static class WorkoutFilterExtensions
    {
        /// <summary>
        /// The workouts the picked chips let through, by name.
        /// </summary>
        public static IEnumerable<PredefinedRoutine> FilterAndSort(this List<PredefinedRoutine> routines, Dictionary<GroupType, List<string>> selected) =>
            new WorkoutFilterBehaviour().Filter(routines, selected).OrderBy(r => r.Name);

        /// <summary>
        /// "Group: a, b; Group: c", leaving out groups without values when asked.
        /// </summary>
        public static string AnyDictionaryToString<TKey, TValue>(this Dictionary<TKey, List<TValue>> dictionary, bool excludeEmptyValues = false) =>
            string.Join("; ", dictionary.Where(kv => !excludeEmptyValues || kv.Value?.Count > 0)
                .Select(kv => $"{kv.Key}: {string.Join(", ", kv.Value ?? [])}"));
    }
}
