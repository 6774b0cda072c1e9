// Part of the backend stand-in: workouts. The library's workouts and the collections that group them,
// the filter's groups of chips, the exercises (tutorials) a workout's sections are made of, the workouts
// picked for a member from their fitness profile, programs of workouts (and the clubs' programs links name), the informational library, and
// what a member does with a workout: saving it and completing it (with the survey after it).
namespace Backend.Endpoints;

public partial class Member
{
    public string FitnessLevel { get; set; }
    public string FitnessGoal { get; set; }
}

public class Exercise
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string ThumbnailUrl { get; set; }
    public string VideoUrl { get; set; }
    public string Description { get; set; }
    public string Difficulty { get; set; }
    public string Equipment { get; set; }
    public string Type { get; set; }
    public List<string> MuscleGroups { get; set; } = new();
}

/// <summary>One exercise of a sequence: a number of reps or of seconds.</summary>
public class WorkoutStep
{
    public string ExerciseId { get; set; }
    public int? Reps { get; set; }
    public int? Seconds { get; set; }
}

/// <summary>Exercises done in a row, the whole repeated a number of times, with a rest after.</summary>
public class WorkoutSequence
{
    public int Repeat { get; set; } = 1;
    public int? RestSeconds { get; set; }
    public List<WorkoutStep> Steps { get; set; } = new();
}

public class WorkoutSection
{
    public string Name { get; set; }
    public int? RestSeconds { get; set; }
    public List<WorkoutSequence> Sequences { get; set; } = new();
}

public class Workout
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string Trainer { get; set; }
    public string Level { get; set; }
    public string FocusArea { get; set; }
    public int TotalDuration { get; set; }
    public List<string> Equipment { get; set; } = new();
    public string ClassType { get; set; }
    public string Format { get; set; }
    public string RoutineFormat { get; set; }
    public string Location { get; set; }
    public bool IsPremium { get; set; }
    public bool IsNew { get; set; }
    public string ThumbnailUrl { get; set; }
    public string VideoUrl { get; set; }
    public string Description { get; set; }
    public List<string> Tags { get; set; } = new();
    public List<WorkoutSection> Sections { get; set; } = new();
}

public class WorkoutCollection
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string DisplayType { get; set; }
    public List<string> WorkoutIds { get; set; } = new();
}

public class FilterGroup
{
    public string Key { get; set; }
    public string GroupType { get; set; }
    public int MaxColumn { get; set; }
    public List<FilterChip> Items { get; set; } = new();
}

public class FilterChip
{
    public string Name { get; set; }
    public string DisplayName { get; set; }
    public string DisplayNameEs { get; set; }
    public List<string> Values { get; set; } = new();
    public string Kind { get; set; }
    public int? StartMinutes { get; set; }
    public int? EndMinutes { get; set; }
    public int Order { get; set; }
}

public class LibraryItem
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string Group { get; set; }
    public string Trainer { get; set; }
    public string Description { get; set; }
    public string VideoUrl { get; set; }
    public string ThumbnailUrl { get; set; }
    public string ContentType { get; set; }
    public bool IsPremium { get; set; }
    public int TotalDuration { get; set; }
    public bool Removed { get; set; }
}

public class ProgramItem
{
    public string Id { get; set; }
    public string Type { get; set; }
    public int Order { get; set; }
    public string Part { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public string VideoUrl { get; set; }
}

public class WorkoutProgram
{
    public string Id { get; set; }
    public string ClassTypeId { get; set; }
    public string Name { get; set; }
    public string Subheading { get; set; }
    public string Category { get; set; }
    public string Description { get; set; }
    public string BackgroundImage { get; set; }
    public int Weeks { get; set; }
    public List<string> Equipment { get; set; } = new();
    public List<string> Trainers { get; set; } = new();
    public List<ProgramItem> Items { get; set; } = new();
}

/// <summary>
/// A program as a club offers it: the id links name it by, and the class type of its details.
/// </summary>
public class ClubProgram
{
    public string Id { get; set; }
    public string ClassTypeId { get; set; }
}

public record SurveyAnswer(string Question, bool? ThumbUp, string Text);

public record CompletionRequest(int Minutes, int Calories, List<SurveyAnswer> Survey, string Email);

public record WorkoutActivity(string Id, string MemberId, string WorkoutId, string WorkoutName, DateTime CompletedAt, int Minutes, int Calories,
    List<SurveyAnswer> Survey, string Email);

/// <summary>The member's fitness profile; a part not sent is kept as it was.</summary>
public record FitnessProfile(string Level, string Goal, double? Height = null, string HeightUnits = null, double? Weight = null,
    string WeightUnits = null, string Motivation = null, string FitnessLevel = null, string FitnessTarget = null);

public class Workouts : IEndpoints
{
    const int ForYouCount = 6;
    const string ForYouId = "for-you";

    static IResult Error(int status, string message) => Results.Json(new { message }, statusCode: status);

    /// <summary>
    /// A workout as the library lists it: its collections (and "completed" once the member completed
    /// it) in its categories.
    /// </summary>
    static object Routine(Store store, Workout w, Member m) => new
    {
        w.Id, w.Name, w.Trainer, w.Level, w.FocusArea, w.TotalDuration, w.Equipment, w.ClassType, w.Format, w.Location, w.IsPremium,
        w.IsNew, w.ThumbnailUrl, w.Description,
        Tags = w.Tags.Select(t => new { Name = t }),
        Category = store.Get<WorkoutCollection>("workoutCollections").Where(c => c.WorkoutIds.Contains(w.Id)).Select(c => c.Id)
            .Concat(m is not null && ForYou(store, m).Contains(w) ? [ForYouId] : [])
            .Concat(m is not null && store.Get<WorkoutActivity>("workoutActivities").Any(a => a.MemberId == m.Id && a.WorkoutId == w.Id) ? ["completed"] : [])
    };

    /// <summary>The member's level picks the workouts: those of their level, then the others closest to it.</summary>
    static List<Workout> ForYou(Store store, Member m)
    {
        string[] levels = ["Beginner", "Intermediate", "Advanced"];
        var level = Array.IndexOf(levels, m.FitnessLevel);
        return level < 0 ? [] : store.Get<Workout>("workouts")
            .Where(w => string.IsNullOrEmpty(m.FitnessGoal) || w.FocusArea == m.FitnessGoal || w.ClassType == m.FitnessGoal || w.Level == m.FitnessLevel)
            .OrderBy(w => Math.Abs(Array.IndexOf(levels, w.Level) - level)).ThenBy(w => w.Name)
            .Take(ForYouCount).ToList();
    }

    static Workout WorkoutById(Store store, string id) => store.Get<Workout>("workouts").FirstOrDefault(w => w.Id == id);

    /// <summary>
    /// A workout in full: its format and content, and its sections with their exercises and rests.
    /// </summary>
    static object FullWorkout(Store store, Workout w, Member m)
    {
        var exercises = store.Get<Exercise>("exercises");
        object Time(int? reps, int? seconds) => new { DurationType = reps is not null ? "Rep" : "Time", DurationValue = reps ?? seconds ?? 0 };
        object Rest(int? seconds, int repeat) => seconds is null ? null : new { Interval = Time(null, seconds), RepeatCount = repeat };
        return new
        {
            w.Id, WorkoutContentId = $"{w.Id}-content", Title = w.Name, WorkoutTitle = w.Name, Language = "en", RoutineId = w.Id,
            FullContents = new[] { new { w.Format } },
            WorkoutFormat = new { Routine = w.RoutineFormat },
            Head = new { w.ThumbnailUrl, FullscreenImageUrl = w.ThumbnailUrl },
            Trainer = new { Name = w.Trainer },
            IsDownloadAllowed = !w.IsPremium,
            Payable = !w.IsPremium,
            Body = new { ContentUrl = w.VideoUrl, ContentType = w.VideoUrl is null ? "text" : "video/mp4", DescriptionText = w.Description },
            BodyAreas = new[] { w.FocusArea },
            InvestedTime = w.TotalDuration,
            WorkoutFocus = w.ClassType,
            TargetGroup = w.Level,
            Format = w.Format,
            Equipments = w.Equipment,
            Tags = w.Tags,
            Sections = w.Sections.Select(s => new
            {
                s.Name,
                RestStep = Rest(s.RestSeconds, 1),
                Steps = s.Sequences.Select(q => new
                {
                    q.Repeat,
                    RestStep = Rest(q.RestSeconds, Math.Max(q.Repeat - 1, 1)),
                    Steps = q.Steps.Select(p => exercises.FirstOrDefault(e => e.Id == p.ExerciseId) is { } e
                        ? new { RoutineId = e.Id, Title = e.Name, Head = new { e.ThumbnailUrl }, Duration = Time(p.Reps, p.Seconds), e.VideoUrl }
                        : null).Where(p => p is not null)
                })
            })
        };
    }

    /// <summary>
    /// An exercise's tutorial, tagged with its type, difficulty, equipment and muscles.
    /// </summary>
    static object Tutorial(Exercise e) => new
    {
        ExerciseVideoId = e.Id, e.Name, e.VideoUrl, e.ThumbnailUrl, e.Description, ProgramzTrainingTitle = e.Name, PFXCategoryValue = e.Type,
        PFXVideoType = "STREAMING",
        Attributes = new[]
        {
            new { CategoryType = "WORKOUT_TYPE", AttrTypeName = e.Type },
            new { CategoryType = "DIFFICULTY_LEVEL", AttrTypeName = e.Difficulty?.ToLowerInvariant() },
            new { CategoryType = "EQUIPMENT", AttrTypeName = e.Equipment }
        }.Concat(e.MuscleGroups.Select(m => new { CategoryType = "MUSCLE_GROUPS", AttrTypeName = m }))
    };

    static object LibraryRoutine(LibraryItem i) => new
    {
        i.Id, i.Name, i.Trainer, i.Description, i.VideoUrl, i.ThumbnailUrl, i.ContentType, i.IsPremium, i.TotalDuration, Category = new[] { i.Group }
    };

    /// <summary>
    /// A program with the member's progress: a workout the member completed counts as watched.
    /// </summary>
    static object Program(Store store, WorkoutProgram p, Member m) => new
    {
        ProgramId = p.Id, ProgramName = p.Name, PFXClassTypeExternalId = Guid.Parse(p.ClassTypeId), PFXProgramTypeID = 1,
        GenericPFXProgramTitle = p.Name, ProgramSubheading = p.Subheading, PFXGenericCategoryProgramTitle = p.Category,
        AboutThisPfxProgramHeadingTranslation = "Workouts in this program", p.Description, p.BackgroundImage, WeeksDuration = p.Weeks, p.Equipment,
        p.Trainers, HasProgram = true, Header = new { ProgramTitle = p.Name },
        PFXProgramTrainingShort = p.Items.Select(i => new
        {
            i.Id, PFXProgramTrainingShortId = $"{p.Id}-{i.Order}", ProgramItemType = i.Type, i.Order, i.Part, ClassTypeProgramTitle = i.Title,
            ClassTypeProgramDescriptionTranslated = i.Description, i.VideoUrl,
            IsWatched = m is not null && store.Get<WorkoutActivity>("workoutActivities").Any(a => a.MemberId == m.Id && a.WorkoutId == i.Id)
        })
    };

    public void Map(WebApplication app)
    {
        app.MapGet("/workouts", (HttpContext context, Store store) =>
        {
            var m = Auth.Member(context);
            lock (store)
                return Results.Ok(new
                {
                    Collections = store.Get<WorkoutCollection>("workoutCollections").Select(c => new
                    {
                        c.Id, c.Name, c.DisplayType,
                        Routines = c.WorkoutIds.Select(id => WorkoutById(store, id)).Where(w => w is not null).Select(w => Routine(store, w, m))
                    })
                });
        });

        // A workout a link names may be done when it exists; no limit of tries is kept here.
        app.MapGet("/workouts/{id}/inventory", (string id, HttpContext context, Store store) =>
        {
            lock (store)
                return Results.Ok(WorkoutById(store, id) is { } w ? new { IsValid = true, Workout = Routine(store, w, Auth.Member(context)) } : new { IsValid = false, Workout = (object)null });
        });

        app.MapGet("/workouts/filters", (Store store) =>
        {
            lock (store)
                return Results.Ok(store.Get<FilterGroup>("workoutFilters"));
        });

        // The workouts picked for the member, a category of the library's workouts too.
        app.MapGet("/workouts/for-you", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                return Results.Ok(new { Id = ForYouId, Name = "Workouts for you", Routines = ForYou(store, m).Select(w => Routine(store, w, m)) });
        });

        app.MapPut("/workouts/fitness-profile", (FitnessProfile profile, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                // The profile builder sends the goal alone: the member keeps their level, a beginner's
                // when they had none.
                m.FitnessLevel = profile.Level ?? m.FitnessLevel ?? "Beginner";
                m.FitnessGoal = profile.Goal ?? m.FitnessGoal;
                Profile.KeepBody(m, profile);
                return Results.Ok(Profile.FitnessProfileOf(m));
            }
        });

        app.MapGet("/workouts/activity", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                return Results.Ok(store.Get<WorkoutActivity>("workoutActivities").Where(a => a.MemberId == m.Id).OrderByDescending(a => a.CompletedAt));
        });

        app.MapGet("/workouts/tutorials", (Store store) =>
        {
            lock (store)
                return Results.Ok(store.Get<Exercise>("exercises").OrderBy(e => e.Name).Select(Tutorial));
        });

        app.MapGet("/workouts/tutorials/{id}", (string id, Store store) =>
        {
            lock (store)
                return store.Get<Exercise>("exercises").FirstOrDefault(e => e.Id == id) is { } e ? Results.Ok(Tutorial(e)) : Error(404, "No such tutorial.");
        });

        app.MapGet("/workouts/library", (Store store) =>
        {
            lock (store)
                return Results.Ok(store.Get<LibraryItem>("libraryItems").Where(i => !i.Removed).GroupBy(i => i.Group)
                    .Select(g => new { Name = g.Key, Routines = g.Select(LibraryRoutine) }));
        });

        // An item taken out of the library is gone for good.
        app.MapGet("/workouts/library/{id}", (string id, Store store) =>
        {
            lock (store)
                return store.Get<LibraryItem>("libraryItems").FirstOrDefault(i => i.Id == id) is { Removed: false } item
                    ? Results.Ok(LibraryRoutine(item))
                    : Error(410, "This content is no longer available.");
        });

        app.MapGet("/programs/{classTypeId}", (string classTypeId, HttpContext context, Store store) =>
        {
            var m = Auth.Member(context);
            lock (store)
                return store.Get<WorkoutProgram>("workoutPrograms").FirstOrDefault(p => Guid.Parse(p.ClassTypeId) == (Guid.TryParse(classTypeId, out var g) ? g : Guid.Empty)) is { } p
                    ? Results.Ok(Program(store, p, m))
                    : Error(404, "No such program.");
        });

        // The club program a link names, with the class type id its details go by.
        app.MapGet("/programs/club/{pfxId}", (string pfxId, Store store) =>
        {
            lock (store)
                return store.Get<ClubProgram>("clubPrograms").FirstOrDefault(p => p.Id == pfxId) is { } p
                    ? Results.Ok(new { Id = p.ClassTypeId })
                    : Error(404, "No such program.");
        });

        app.MapGet("/programs", (Store store) =>
        {
            lock (store)
                return Results.Ok(store.Get<WorkoutProgram>("workoutPrograms").Select(p => new { PFXClassTypeExternalId = Guid.Parse(p.ClassTypeId), ProgramName = p.Name }));
        });

        app.MapGet("/workouts/{id}", (string id, HttpContext context, Store store) =>
        {
            lock (store)
                return WorkoutById(store, id) is { } w ? Results.Ok(FullWorkout(store, w, Auth.Member(context))) : Error(404, "This workout is no longer available.");
        });

        // Completing a workout records it in the member's activity, with the survey's answers; an
        // email address given for the survey must look like one.
        app.MapPost("/workouts/{id}/complete", (string id, CompletionRequest r, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            if (r.Minutes <= 0)
                return Error(400, "A completed workout lasts at least a minute.");
            if (!string.IsNullOrEmpty(r.Email) && !System.Text.RegularExpressions.Regex.IsMatch(r.Email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
                return Error(400, "The email address is not valid.");
            lock (store)
            {
                if (WorkoutById(store, id) is not { } w)
                    return Error(404, "This workout is no longer available.");
                var activity = new WorkoutActivity(Guid.NewGuid().ToString("N"), m.Id, w.Id, w.Name, DateTime.UtcNow, r.Minutes, r.Calories,
                    r.Survey ?? [], r.Email);
                store.Get<WorkoutActivity>("workoutActivities").Add(activity);
                return Results.Ok(activity);
            }
        });
    }
}
