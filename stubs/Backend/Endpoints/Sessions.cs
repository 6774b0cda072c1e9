// Part of the backend stand-in: booking a session. A club's booking settings and the classes on its
// timetable (seeded a number of days from today at a time of day), the member's bookings, and booking
// or cancelling one: registration opens some hours before a class and closes when it starts; a class
// takes as many bookings as it has spots, later ones go on its wait list and move up, in turn, as
// bookings are cancelled. Club-specific texts of the sessions calendar.
using System.Globalization;

namespace Backend.Endpoints;

public partial class Club
{
    public bool ClassBooking { get; set; }
    public bool SelfBooking { get; set; }
    public int BookingDays { get; set; }
    public string Site { get; set; }
    public List<string> FavoriteClasses { get; set; } = new();
    public Dictionary<string, string> SessionTexts { get; set; } = new();
}

public class ClubClass
{
    public string Id { get; set; }
    public string ClubId { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public int DaysFromToday { get; set; }
    public string At { get; set; }
    public int Minutes { get; set; }
    public int Spots { get; set; }
    public int RegistrationOpensHoursBefore { get; set; }

    public DateTime Start => DateTime.Today.AddDays(DaysFromToday).Add(TimeSpan.Parse(At, CultureInfo.InvariantCulture));
    public DateTime RegistrationOpens => Start.AddHours(-RegistrationOpensHoursBefore);
}

public record ClassBooking(string ClassId, string MemberId);

public class Sessions : IEndpoints
{
    /// <summary>
    /// The class as the member sees it: WaitList tells that their booking waits for a spot.
    /// </summary>
    static object View(Store store, ClubClass c, Member m)
    {
        var bookings = store.Get<ClassBooking>("classBookings").Where(b => b.ClassId == c.Id).ToList();
        var spotsLeft = c.Spots - bookings.Count;
        var waiting = bookings.FindIndex(b => b.MemberId == m.Id) >= c.Spots;
        var state = DateTime.Now >= c.Start ? "Closed" : DateTime.Now < c.RegistrationOpens ? "NotOpenedYet" : "ReadyToBook";
        return new
        {
            c.Id, AbcId = c.Id, c.Title, c.Description,
            StartTime = c.Start, EndTime = c.Start.AddMinutes(c.Minutes),
            StartRegisterTime = new DateTimeOffset(c.RegistrationOpens),
            BookingState = state, SpotsLeft = Math.Max(spotsLeft, 0), WaitList = waiting
        };
    }

    static object Classes(Store store, IEnumerable<ClubClass> classes, Member m) =>
        new { Result = classes.OrderBy(c => c.Start).Select(c => new { Class = View(store, c, m) }).ToList() };

    public void Map(WebApplication app)
    {
        app.MapGet("/clubs/{clubId}/booking", (string clubId, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is null)
                return Results.Unauthorized();
            lock (store)
            {
                if (store.Get<Club>("clubs").FirstOrDefault(c => c.Id == clubId) is not { } club)
                    return Results.NotFound(new { message = "No such club." });
                return Results.Ok(new
                {
                    club.Id, club.Name, ClassBookingAvailable = club.ClassBooking, club.SelfBooking,
                    MinimumDate = DateTime.Today, MaximumDate = DateTime.Today.AddDays(club.BookingDays),
                    Favorites = club.FavoriteClasses,
                    Site = new { Name = club.Site, ClassBookingAvailable = club.ClassBooking, IsRTWPartnerSite = false }
                });
            }
        });

        app.MapGet("/clubs/{clubId}/classes", (string clubId, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                return Results.Ok(Classes(store, store.Get<ClubClass>("classes").Where(c => c.ClubId == clubId), m));
        });

        app.MapGet("/clubs/{clubId}/classes/attending", (string clubId, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var booked = store.Get<ClassBooking>("classBookings").Where(b => b.MemberId == m.Id).Select(b => b.ClassId).ToHashSet();
                return Results.Ok(Classes(store, store.Get<ClubClass>("classes").Where(c => c.ClubId == clubId && booked.Contains(c.Id)), m));
            }
        });

        app.MapPost("/classes/{id}/booking", (string id, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                if (store.Get<ClubClass>("classes").FirstOrDefault(c => c.Id == id) is not { } c)
                    return Results.NotFound(new { message = "No such class." });
                var bookings = store.Get<ClassBooking>("classBookings");
                if (bookings.Any(b => b.ClassId == id && b.MemberId == m.Id))
                    return Results.Conflict(new { message = "You are already booked into this class." });
                if (DateTime.Now < c.RegistrationOpens || DateTime.Now >= c.Start)
                    return Results.BadRequest(new { message = "Booking for this class is not open." });
                bookings.Add(new ClassBooking(id, m.Id));
                return Results.Ok(View(store, c, m));
            }
        });

        app.MapDelete("/classes/{id}/booking", (string id, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                if (store.Get<ClubClass>("classes").FirstOrDefault(c => c.Id == id) is not { } c)
                    return Results.NotFound(new { message = "No such class." });
                if (store.Get<ClassBooking>("classBookings").RemoveAll(b => b.ClassId == id && b.MemberId == m.Id) == 0)
                    return Results.NotFound(new { message = "You are not booked into this class." });
                return Results.Ok(View(store, c, m));
            }
        });

        app.MapGet("/cms/clubs/{clubId}/session-texts", (string clubId, Store store) =>
        {
            lock (store)
                return Results.Ok(store.Get<Club>("clubs").FirstOrDefault(c => c.Id == clubId)?.SessionTexts ?? new Dictionary<string, string>());
        });
    }
}
