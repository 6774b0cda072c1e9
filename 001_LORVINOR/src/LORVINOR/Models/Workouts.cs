using System.Collections;

namespace LORVINOR.Models
{
    /// <summary>
    /// A workout of the library as the backend serves it. The filter groups read their properties by
    /// the group's name (Equipment, FocusArea, Level, TotalDuration, Trainer, ClassType, Format).
    /// </summary>
    public partial class PredefinedRoutine
    {
        public string Id { get; set; }
        public string DefaultId => Id;
        public string AssetID => Id;
        public string Name { get; set; }
        public string Trainer { get; set; }
        public TrainingType TrainingType { get; set; }
        public string FocusArea { get; set; }
        public string Level { get; set; }
        /// <summary>Length in minutes.</summary>
        public int TotalDuration { get; set; }
        public TimeSpan Duration => TimeSpan.FromMinutes(TotalDuration);
        public List<string> Equipment { get; set; } = new();
        public string ClassType { get; set; }
        public string Format { get; set; }
        public WorkoutLocation Location { get; set; }
        public bool IsPremium { get; set; }
        public bool IsNew { get; set; }
        public string ThumbnailUrl { get; set; }
        public string BackgroundImage => ThumbnailUrl;
        public string Description { get; set; }
        public List<WorkoutTag> Tags { get; set; } = new();
        public string TargetRegion => FocusArea ?? string.Empty;
        public string ProgramName { get; set; }
        /// <summary>The kind of content of an informational library item (a handbook type).</summary>
        public string ContentType { get; set; }
        public string VideoUrl { get; set; }
        /// <summary>The collections the workout is in.</summary>
        public List<string> Category { get; set; } = new();
        /// <summary>The workout's record in the device's database, while the member has one in progress.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public Realms.RealmObject RealmRecord { get; set; }
    }

    /// <summary>
    /// A group of the workouts filter as the backend serves it (the chips the member picks from).
    /// </summary>
    public class WorkoutFilterGroupData
    {
        public string Key { get; set; }
        public LORVINOR.Forms.GroupType GroupType { get; set; }
        public int MaxColumn { get; set; }
        public List<WorkoutFilterItemData> Items { get; set; } = new();
    }

    public class WorkoutFilterItemData
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string DisplayNameEs { get; set; }
        public List<string> Values { get; set; } = new();
        /// <summary>"time" for a duration range, "none" for an option that filters nothing, else a value match.</summary>
        public string Kind { get; set; }
        public int? StartMinutes { get; set; }
        public int? EndMinutes { get; set; }
        public int Order { get; set; }
        public string Icon { get; set; }
    }

    /// <summary>
    /// A group of the informational library: its heading and its items.
    /// </summary>
    public class InformationalLibraryGroup
    {
        public string Name { get; set; }
        public List<PredefinedRoutine> Routines { get; set; } = new();
    }

    public class WorkoutTag
    {
        public string Name { get; set; }
    }

    public class TrainerModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// The library's workouts, collection by collection.
    /// </summary>
    public class HugeWorkouts
    {
        public List<HugeWorkoutCollection> Collections { get; set; } = new();

        public IEnumerable<PredefinedRoutine> AllRoutines => Collections.SelectMany(c => c.Routines).DistinctBy(r => r.Id);
    }

    /// <summary>
    /// A named collection of workouts (a landing row, a category).
    /// </summary>
    [Newtonsoft.Json.JsonObject]
    public class HugeWorkoutCollection : IEnumerable<PredefinedRoutine>
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public WorkoutCollectionDisplayType DisplayType { get; set; }
        public bool HasBackButton { get; set; }
        public DateTime CreatedAt { get; set; }
        public List<PredefinedRoutine> Routines { get; set; } = new();
        public List<PredefinedRoutine> Workouts => Routines;
        public string RoutineGroupName => Name;

        public IEnumerator<PredefinedRoutine> GetEnumerator() => Routines.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public enum TrainingType
    {
        WorkoutTraining,
        MOVE,
        WalkLooseWeight,
        Nutrition
    }

    public enum WorkoutCollectionDisplayType
    {
        TrainingType,
        Standard,
        Square,
        Rectangle,
        Vertical
    }

    public enum RoutineFormat
    {
        Circuit,
        Sets,
        Timed
    }

    public enum WorkoutLocation
    {
        Gym,
        Home,
        Mixed,
        Yoga
    }

    public enum BodyArea
    {
        FullBody,
        UpperBody,
        LowerBody,
        Core
    }

    public partial class MemberProfile
    {
        public enum FitnessExperiences
        {
            beginner,
            intermediate,
            advanced
        }
    }
}

namespace LORVINOR.Models
{
    /// <summary>
    /// A video of the library (a workout or an exercise), as a scanned code or the tutorials list
    /// names it.
    /// </summary>
    public partial class ExerciseVideo
    {
        public string ExerciseVideoId { get; set; }
        public string ProgramzTrainingTitle { get; set; }
        public string PFXCategoryValue { get; set; }
        public PFXVideoType PFXVideoType { get; set; }
        public string Description { get; set; }
        public List<ExerciseVideoAttribute> Attributes { get; set; } = new();
        public List<ExerciseVideoTranslation> PFXExerciseVideoTranslations { get; set; } = new();
    }

    public class ExerciseVideoTranslation
    {
        public List<ExerciseVideoTranslationAttribute> Attributes { get; set; } = new();
    }

    public class ExerciseVideoTranslationAttribute
    {
        public string AttributeName { get; set; }
        public string AttributeValue { get; set; }
    }

    /// <summary>
    /// What a video is tagged with: its kind of tag and the tag's name.
    /// </summary>
    public partial class ExerciseVideoAttribute
    {
        public CategoryTypes CategoryType { get; set; }
        public string AttrTypeName { get; set; }

        public enum CategoryTypes
        {
            WORKOUT_TYPE,
            DIFFICULTY_LEVEL,
            EQUIPMENT,
            MUSCLE_GROUPS
        }
    }

    public enum PFXVideoType
    {
        STREAMING,
        DOWNLOAD
    }
}

namespace LORVINOR.Models
{
    public partial class ExerciseVideo
    {
        public string Name { get; set; }
        public string VideoUrl { get; set; }
        public string ThumbnailUrl { get; set; }
    }

    public static class ActivityModelExtension
    {
        /// <summary>
        /// What an exercise is done with.
        /// </summary>
        public enum Equipment
        {
            None,
            Mat,
            Dumbbells,
            Bench,
            Treadmill
        }
    }

    public class ExerciseVideoResponse
    {
        public ExerciseVideo Data { get; set; }

        public bool HasSuccess() => Data is not null;
    }
}
