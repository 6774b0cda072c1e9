// Part of the backend stand-in: the member's journey. Their check-in milestones (the counts that
// have a celebration, each with the day it was reached) with their check-ins and activities in all,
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
                var reached = Milestones.Where(n => n <= checkIns.Count)
                    .Select(n => new { CheckIn = n, EventDate = checkIns[n - 1].At.ToString("O"), FirstDisplayedAt = (DateTime?)null });
                return Results.Ok(new { TotalCount = checkIns.Count, NumberOfActivities = activities, CheckIns = reached });
            }
        });

        app.MapGet("/journey/activity-summary", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var activities = store.Get<WorkoutActivity>("workoutActivities").Where(a => a.MemberId == m.Id).ToList();
                var local = activities.Select(a => (Activity: a, At: a.CompletedAt.ToLocalTime())).ToList();
                object Totals(Func<DateTime, bool> within)
                {
                    var these = local.Where(a => within(a.At)).Select(a => a.Activity).ToList();
                    return new { Minutes = these.Sum(a => a.Minutes), Calories = these.Sum(a => a.Calories), Workouts = these.Count };
                }
                var today = DateTime.Today;
                return Results.Ok(new
                {
                    LastUpdated = local.Count == 0 ? (DateTime?)null : local.Max(a => a.At),
                    Daily = Totals(at => at.Date == today),
                    Monthly = Totals(at => at.Year == today.Year && at.Month == today.Month),
                    BySport = Array.Empty<object>()
                });
            }
        });
    }
}
