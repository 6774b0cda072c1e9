/*
 * Models workout programs as read from the backend with Newtonsoft.Json. A program holds its
 * texts, its trainers and a list of items typed as the base PfxProgramTrainingShort. The converter
 * reads each item's programItemType and builds a PfxProgramInformationVideo for introductions and
 * information videos, or a PfxProgramWorkout for anything else, then fills it from the same JSON.
 * IsUsersFirstWorkout relies on that split: a workout counts as the member's first only when no
 * item of any kind is watched and it has the lowest Order among the workout items. Watching the
 * introduction therefore already makes it false, and with no workout items only a null id matches.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace PF.Models.DTO.PFX
{
    /// <summary>
    /// A program of workouts as the backend serves it: its texts, trainers, and its items (an
    /// introduction, information videos and workouts) in order.
    /// </summary>
    public class PfxProgram
    {
        public string ProgramId { get; set; }
        public string ProgramName { get; set; }
        public Guid PFXClassTypeExternalId { get; set; }
        public int PFXProgramTypeID { get; set; }
        public string GenericPFXProgramTitle { get; set; }
        public string ProgramSubheading { get; set; }
        public string PFXGenericCategoryProgramTitle { get; set; }
        public string AboutThisPfxProgramHeadingTranslation { get; set; }
        public string Description { get; set; }
        public string BackgroundImage { get; set; }
        public int WeeksDuration { get; set; }
        /// <summary>
        /// Starts as an empty list, so it is not null unless the JSON sets it to null.
        /// </summary>
        public List<string> Equipment { get; set; } = new();
        public List<string> Trainers { get; set; } = new();
        public string LiveOnDemand { get; set; }
        public bool HasProgram { get; set; }
        public bool IsInProgress { get; set; }
        public PfxProgramHeader Header { get; set; }
        public PfxClassType PFXClassType { get; set; }
        public PfxTranslation PFXClassTypesValuesTranslation { get; set; }
        /// <summary>
        /// Holds the subclass objects the converter creates, so OfType&lt;PfxProgramWorkout&gt; can
        /// pick out the workouts.
        /// </summary>
        public List<PfxProgramTrainingShort> PFXProgramTrainingShort { get; set; } = new();

        /// <summary>
        /// Joins the trainer names with a comma and a space, so ["X", "Y"] gives "X, Y" and an
        /// empty list gives an empty string.
        /// </summary>
        public string GetTrainersText() => string.Join(", ", Trainers);

        /// <summary>
        /// Whether the workout would be the first the member watches of the program.
        /// </summary>
        public bool IsUsersFirstWorkout(string workoutId) =>
            !PFXProgramTrainingShort.Any(t => t.IsWatched) && PFXProgramTrainingShort.OfType<PfxProgramWorkout>().OrderBy(t => t.Order).FirstOrDefault()?.Id == workoutId;
    }

    public class PfxProgramHeader
    {
        public string ProgramTitle { get; set; }
    }

    public class PfxClassType
    {
        public string ProgramzTitle { get; set; }
        public int? PFXProgramTypeID { get; set; }
    }

    public class PfxTranslation
    {
        public string DisplayValueTranslation { get; set; }
    }

    /// <summary>
    /// An item of a program; its ProgramItemType says which kind it is.
    /// </summary>
    [JsonConverter(typeof(PfxProgramTrainingShortConverter))]
    public class PfxProgramTrainingShort
    {
        public string Id { get; set; }
        public string PFXProgramTrainingShortId { get; set; }
        /// <summary>
        /// The converter picks the subclass from the JSON's programItemType before this property is
        /// filled, so changing this value later does not change the object's type.
        /// </summary>
        public string ProgramItemType { get; set; }
        /// <summary>
        /// Among the workout items, the lowest Order marks the first workout. OrderBy is stable, so
        /// ties keep their list order.
        /// </summary>
        public int Order { get; set; }
        public string Part { get; set; }
        public DateTime? WatchedDate { get; set; }
        public DateTime? DateProgress { get; set; }
        public bool IsNextToShow { get; set; }
        /// <summary>
        /// Any watched item of the program, of any kind, means that no workout is the member's
        /// first.
        /// </summary>
        public bool IsWatched { get; set; }
        public bool IsUserDowngraded { get; set; }
        public string ClassTypeProgramTitle { get; set; }
        public string ClassTypeProgramDescriptionTranslated { get; set; }
        public string MedLinkContentThumbnailUrl { get; set; }
    }

    /// <summary>
    /// Also built for an unknown or missing programItemType, not only for "Workout".
    /// </summary>
    public class PfxProgramWorkout : PfxProgramTrainingShort
    {
        public string Title => ClassTypeProgramTitle;

        /// <summary>
        /// JsonIgnore keeps this property and Workout out of JSON reading, so both stay null until
        /// code sets them after the program is read.
        /// </summary>
        [JsonIgnore]
        public PfxProgram FullProgram { get; set; }

        [JsonIgnore]
        public PfxFullWorkout Workout { get; set; }
    }

    /// <summary>
    /// Built for both Introduction and InformationVideo items.
    /// </summary>
    public class PfxProgramInformationVideo : PfxProgramTrainingShort
    {
        public string VideoUrl { get; set; }
    }

    /// <summary>
    /// A workout of a program, as the member's own program lists it.
    /// </summary>
    public class PfxProgramForMember
    {
        public PfxProgramWorkout ProgramWorkout { get; set; }
    }

    /// <summary>
    /// Reads a program's items as the kind their ProgramItemType names.
    /// </summary>
    public class PfxProgramTrainingShortConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(PfxProgramTrainingShort);

        /// <summary>
        /// With CanWrite false, the serializer writes these items by its usual rules and never
        /// calls WriteJson.
        /// </summary>
        public override bool CanWrite => false;

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Loads the whole item first so the type field can be read wherever it sits among the
            // properties, and then the item can be read a second time.
            var item = JObject.Load(reader);
            // The key "programItemType" is matched case-sensitively, and a missing key gives null,
            // which falls to the workout branch. For example, "Introduction" gives an information
            // video and "Workout" gives a workout.
            PfxProgramTrainingShort training = item.Value<string>("programItemType") switch
            {
                PFXCollectionValues.ProgramItem.InformationVideo or PFXCollectionValues.ProgramItem.Introduction => new PfxProgramInformationVideo(),
                _ => new PfxProgramWorkout()
            };
            // Populate fills the chosen object from a new reader over the loaded JSON with the
            // serializer's settings, so subclass fields such as VideoUrl are read too.
            serializer.Populate(item.CreateReader(), training);
            return training;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => throw new NotSupportedException();
    }

    /// <summary>
    /// The numbers are set explicitly, so reordering the members does not change any value.
    /// </summary>
    public enum PFXProgramType
    {
        AllAccess = 1,
        Live = 2,
        FourWeekIntro = 3,
        OnDemand = 4,
        LiveMarketing = 5,
        Webstream = 6
    }

    public static class PFXCollectionValues
    {
        public const string Incense = "Incense";
        public const string Mood = "Mood";
        public const string Musician = "Musician";

        public static class LiveOnDemand
        {
            public const string LiveAndOnDemand = "LiveAndOnDemand";
            public const string BothLiveAndOnDemand = "BothLiveAndOnDemand";
        }

        /// <summary>
        /// The converter compares the JSON's programItemType with these texts exactly, so their
        /// spelling and case must match the data.
        /// </summary>
        public static class ProgramItem
        {
            public const string Introduction = "Introduction";
            public const string InformationVideo = "InformationVideo";
            public const string Workout = "Workout";
        }
    }
}
