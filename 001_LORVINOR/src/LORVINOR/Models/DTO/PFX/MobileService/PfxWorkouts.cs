using Newtonsoft.Json;

namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// A workout in full as the backend serves it: its format, content and sections of exercises.
    /// </summary>
    public class PfxFullWorkout
    {
        public string Id { get; set; }
        public string WorkoutContentId { get; set; }
        public string Title { get; set; }
        public string WorkoutTitle { get; set; }
        public string Language { get; set; }
        public string RoutineId { get; set; }
        public List<PfxWorkoutContent> FullContents { get; set; } = new();
        public PfxWorkoutFormat WorkoutFormat { get; set; } = new();
        public PfxWorkoutHead Head { get; set; } = new();
        public PfxTrainer Trainer { get; set; }
        public bool IsDownloadAllowed { get; set; }
        public bool Payable { get; set; }
        public PfxWorkoutBody Body { get; set; } = new();
        public List<string> BodyAreas { get; set; } = new();
        public int InvestedTime { get; set; }
        public WorkoutFocus WorkoutFocus { get; set; }
        public string TargetGroup { get; set; }
        public string Format { get; set; }
        public List<string> Equipments { get; set; } = new();
        public List<string> Tags { get; set; } = new();
        public List<PfxWorkoutSection> Sections { get; set; } = new();

        /// <summary>
        /// The workout's sections as its text shows them.
        /// </summary>
        public List<PfxWorkoutSection> ToTextWorkoutSections() => Sections;
    }

    public class PfxWorkoutContent
    {
        public string Format { get; set; }
    }

    public class PfxWorkoutFormat
    {
        public string Routine { get; set; }
    }

    public class PfxWorkoutHead
    {
        public string ThumbnailUrl { get; set; }
        public string FullscreenImageUrl { get; set; }
    }

    public class PfxTrainer
    {
        public string Name { get; set; }
    }

    public class PfxWorkoutBody
    {
        public string ContentUrl { get; set; }
        public string ContentType { get; set; }
        public string DescriptionText { get; set; }
    }

    public class PfxWorkoutSection
    {
        public string Name { get; set; }
        public PfxRestStep RestStep { get; set; }
        public List<PfxWorkoutSequence> Steps { get; set; } = new();

        public string GetName() => Name;
    }

    /// <summary>
    /// Exercises done in a row, the whole repeated, with a rest after: a step made of steps.
    /// </summary>
    public class PfxWorkoutSequence : PfxWorkoutStep
    {
        public int Repeat { get; set; } = 1;
        public PfxRestStep RestStep { get; set; }
        public List<PfxWorkoutStep> Steps { get; set; } = new();
    }

    public class PfxRestStep
    {
        public PfxWorkoutTime Interval { get; set; }
        public int RepeatCount { get; set; } = 1;
    }

    /// <summary>
    /// One exercise (tutorial) of a sequence and how long or how many times it is done.
    /// </summary>
    public class PfxWorkoutStep
    {
        public string RoutineId { get; set; }
        [JsonProperty("title")]
        public string TitleText { get; set; }
        [JsonProperty("head")]
        public PfxWorkoutHead Head { get; set; } = new();
        [JsonProperty("duration")]
        public PfxWorkoutTime Duration { get; set; } = new();
        public string VideoUrl { get; set; }

        public string Id => RoutineId;

        public string Title() => TitleText;
        public PfxWorkoutHead RoutineHead() => Head;
        public PfxWorkoutTime RoutineDuration() => Duration;
    }

    public class PfxWorkoutTime
    {
        public PfxWorkoutDurationType DurationType { get; set; }
        public int DurationValue { get; set; }

        /// <summary>
        /// Seconds of a timed step; a step of reps lasts none.
        /// </summary>
        public int GetDurationInSeconds() => DurationType == PfxWorkoutDurationType.Time ? DurationValue : 0;
    }

    public enum PfxWorkoutDurationType
    {
        Rep,
        Time
    }

    public enum WorkoutFocus
    {
        Strength,
        Core,
        HIIT,
        Cardio,
        Yoga
    }
}
