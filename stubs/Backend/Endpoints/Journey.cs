// Part of the backend stand-in: the member's journey. Their check-in milestones (the counts that
// have a celebration, each with the day it was reached, and the next one to reach) with their check-ins and activities in all,
// and their activity today and this month from the workouts they completed.
namespace Backend.Endpoints;

public class Journey : IEndpoints
{
    static readonly int[] Milestones = [1, 5, 10, 25, 50, 100, 250, 500];

    public void Map(WebApplication app)
    {
        app.MapGet("/journey/celebrations", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var checkIns = store.Get<CheckIn>("checkIns").Where(c => c.MemberId == m.Id).OrderBy(c => c.At).ToList();
                var activities = store.Get<WorkoutActivity>("workoutActivities").Count(a => a.MemberId == m.Id);
                var listed = Milestones.Take(Milestones.Count(n => n <= checkIns.Count) + 1)
                    .Select(n => new { CheckIn = n, EventDate = checkIns.ElementAtOrDefault(n - 1)?.At.ToString("O"), FirstDisplayedAt = (DateTime?)null });
                return Results.Ok(new { TotalCount = checkIns.Count, NumberOfActivities = activities, CheckIns = listed });
            }
        });

        app.MapGet("/journey/activity-summary", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var local = Activities(store, m.Id).Select(a => (Activity: a, At: a.At.ToLocalTime())).ToList();
                object Totals(Func<DateTime, bool> within)
                {
                    var these = local.Where(a => within(a.At)).Select(a => a.Activity).ToList();
                    return new { Minutes = these.Sum(a => a.Minutes), Calories = these.Sum(a => a.Calories), Workouts = these.Count };
                }
                var today = DateTime.Today;
                var since = context.Request.Query["since"].FirstOrDefault() is { } s && DateTime.TryParse(s, out var d) ? d : (DateTime?)null;
                return Results.Ok(new
                {
                    LastUpdated = local.Count == 0 ? (DateTime?)null : local.Max(a => a.At),
                    Daily = Totals(at => at.Date == today),
                    Monthly = Totals(at => at.Year == today.Year && at.Month == today.Month),
                    Period = since is null ? null : Totals(at => at.Date >= since.Value.Date),
                    BySport = Array.Empty<object>()
                });
            }
        });

        // The member's activities of the last months, by month, newest first.
        app.MapGet("/journey/history", (int? months, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var from = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(1 - (months ?? 1));
                return Results.Ok(Activities(store, m.Id).Where(a => a.At.ToLocalTime() >= from)
                    .GroupBy(a => (a.At.ToLocalTime().Year, a.At.ToLocalTime().Month))
                    .OrderByDescending(g => g.Key)
                    .Select(g => new { g.Key.Year, g.Key.Month, Activities = g.Select(Cell) }));
            }
        });

        app.MapGet("/journey/history/{year:int}/{month:int}", (int year, int month, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var these = Activities(store, m.Id).Where(a => a.At.ToLocalTime().Year == year && a.At.ToLocalTime().Month == month).ToList();
                return Results.Ok(new { Activities = these.Count, Minutes = these.Sum(a => a.Minutes), Calories = these.Sum(a => a.Calories) });
            }
        });

        app.MapGet("/journey/activities/{id}", (string id, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                return Activities(store, m.Id).FirstOrDefault(a => a.Id == id) is { } a ? Results.Ok(Cell(a)) : Results.NotFound();
        });

        app.MapGet("/journey/categories", (Store store) =>
        {
            lock (store)
                return Results.Ok(store.Get<ActivityCategory>("activityCategories"));
        });

        app.MapGet("/journey/sports", (Store store) =>
        {
            lock (store)
                return Results.Ok(store.Get<Sport>("sports"));
        });

        // Logs an activity the member did; it lasts at least a minute and at most 100 days.
        app.MapPost("/journey/activities", (LoggedActivity activity, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            if (activity.Minutes is <= 0 or > 100 * 1440)
                return Results.Json(new { message = "An activity lasts from a minute to 100 days." }, statusCode: 400);
            activity.Id = Guid.NewGuid().ToString("N");
            activity.MemberId = m.Id;
            lock (store)
                store.Get<LoggedActivity>("loggedActivities").Add(activity);
            return Results.Ok(Cell(new Activity(activity.Id, activity.Name, activity.At, activity.Minutes, activity.Calories, activity.CategoryId, false)));
        });
    }

    record Activity(string Id, string Name, DateTime At, int Minutes, int Calories, string CategoryId, bool Connected);

    /// <summary>
    /// The member's activities: those they logged, and the workouts they completed (recorded by the
    /// workouts service, so connected).
    /// </summary>
    static List<Activity> Activities(Store store, string memberId) =>
        store.Get<LoggedActivity>("loggedActivities").Where(a => a.MemberId == memberId)
            .Select(a => new Activity(a.Id, a.Name, a.At, a.Minutes, a.Calories, a.CategoryId, false))
            .Concat(store.Get<WorkoutActivity>("workoutActivities").Where(a => a.MemberId == memberId)
                .Select(a => new Activity(a.Id, a.WorkoutName, a.CompletedAt, a.Minutes, a.Calories, null, true)))
            .ToList();

    static object Cell(Activity a) => new
    {
        a.Id, a.Name, Timestamp = a.At, a.Minutes, a.Calories, a.CategoryId,
        Source = a.Connected ? "Workouts" : "User", SourceKey = a.Connected ? "workouts" : "user",
        JourneyCellType = a.Connected ? 1 : 0, IsRestDay = false
    };
}

public class LoggedActivity
{
    public string Id { get; set; }
    public string MemberId { get; set; }
    public string Name { get; set; }
    public string CategoryId { get; set; }
    public int Minutes { get; set; }
    public int Calories { get; set; }
    public string Notes { get; set; }
    public int? DaysAgo { get; set; }
    public DateTime? Date { get; set; }
    public DateTime At => Date ?? DateTime.Today.AddDays(-(DaysAgo ?? 0)).AddHours(9);
}

public record ActivityCategory(string Id, string Description, string Color);

public record Sport(string Id, string Name, string CategoryId, double CaloriesPerMinute, List<string> Intensities);
