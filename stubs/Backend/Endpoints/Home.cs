// Part of the backend stand-in: the member's home. The home screen of the signed-in member (what
// their plan includes (a day pass for a member without a membership), their home club and how busy it is, their benefits, tutorials and the club's
// virtual tour), the call-to-action cards offered to the member and to visitors, the member's just-for-you card, the member's unread
// messages and their day pass (upgrade) link; for the CTA template debug page, each member's cards.
namespace Backend.Endpoints;

public partial class Club
{
    public int? Occupancy { get; set; }
    public int OccupancyColor { get; set; }
    public string VirtualTourUrl { get; set; }
    public string VirtualTourImage { get; set; }
}

public partial class Plan
{
    public List<string> Features { get; set; } = [];
    public int GuestPasses { get; set; }
    public int NewPerks { get; set; }
}

public class Cta
{
    public string Id { get; set; }
    public string Audience { get; set; }
    public string Plan { get; set; }
    public int Position { get; set; }
    public bool Hero { get; set; }
    public string Title { get; set; }
    public string ActionText { get; set; }
    public string Deeplink { get; set; }
    public string Image { get; set; }
    public string StrategyName { get; set; }
    public object PageTrigger { get; set; }
}

public class Tutorial
{
    public string Title { get; set; }
    public string Url { get; set; }
}

public partial class Message
{
    public string Id { get; set; }
    public string MemberId { get; set; }
    public bool Read { get; set; }
}

public class Home : IEndpoints
{
    static readonly string[] Sections = ["Workouts", "Tutorials", "VirtualTour"];

    /// <summary>The member's first linked membership, its plan and its home club.</summary>
    static (Membership Membership, Plan Plan, Club Club) MembershipOf(Store store, Member m)
    {
        var membership = store.Get<Membership>("memberships").FirstOrDefault(s => s.MemberId == m.Id);
        var plan = store.Get<Plan>("plans").FirstOrDefault(p => p.Name == membership?.Plan);
        var club = store.Get<Club>("clubs").FirstOrDefault(c => c.Id == membership?.HomeClubId);
        return (membership, plan, club);
    }

    /// <summary>The call-to-action cards offered to a member of the plan.</summary>
    static IEnumerable<Cta> MemberCtas(Store store, Plan plan) =>
        store.Get<Cta>("ctas").Where(c => c.Audience == "member" && (c.Plan is null || c.Plan == plan?.Name));

    static object Tour(Club club) => club?.VirtualTourUrl is null ? null : new { Url = club.VirtualTourUrl, Image = club.VirtualTourImage };

    public void Map(WebApplication app)
    {
        app.MapGet("/home", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var (_, plan, club) = MembershipOf(store, m);
                var included = plan?.Features ?? ["DayPass"];
                var ctas = MemberCtas(store, plan).ToList();
                return Results.Ok(new
                {
                    Features = new
                    {
                        Workouts = included.Contains("Workouts"),
                        Tutorials = included.Contains("Tutorials"),
                        VirtualTour = included.Contains("VirtualTour") && club?.VirtualTourUrl is not null,
                        Included = included.Except(Sections)
                    },
                    Club = club is null ? null : new { club.Id, club.Name, club.Occupancy, club.OccupancyColor, CheckedIn = false },
                    Benefits = new { NewPerks = plan?.NewPerks ?? 0, GuestPasses = plan?.GuestPasses ?? 0 },
                    Tutorials = included.Contains("Tutorials") ? store.Get<Tutorial>("tutorials") : [],
                    VirtualTour = Tour(club),
                    UnreadMessages = store.Get<Message>("messages").Count(x => x.MemberId == m.Id && !x.Read),
                    ReferralProgram = More.Program(store),
                    CtaPositions = ctas.GroupBy(c => c.Hero ? 3 : 2).ToDictionary(g => g.Key, g => g.Min(c => c.Position))
                });
            }
        });

        app.MapGet("/home/member-info", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var plan = MembershipOf(store, m).Plan;
                var renewalOffers = store.Get<RenewalOffer>("renewalOffers").Where(o => o.MemberId == m.Id).ToDictionary(o => o.MembershipType, o => o.Offer);
                return Results.Ok(new { Ctas = MemberCtas(store, plan), RenewalOffers = renewalOffers });
            }
        });

        // The CTA template debug page: for each member, the call-to-action cards the home offers them.
        app.MapGet("/debug/ctas", (Store store) =>
        {
            lock (store)
                return Results.Ok(store.Get<Member>("members").Select(m => MembershipOf(store, m).Plan).Select(plan =>
                    MemberCtas(store, plan).Where(c => !c.Hero)
                        .Select(c => new { c.Id, c.Title, c.ActionText, PositionOnScreen = c.Position })));
        });

        app.MapGet("/home/just-for-you", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var plan = MembershipOf(store, m).Plan;
                var card = store.Get<Cta>("ctas").FirstOrDefault(c => c.Audience == "justForYou" && (c.Plan is null || c.Plan == plan?.Name));
                return card is null ? Results.NotFound() : Results.Ok(new { card.Title, card.Deeplink });
            }
        });

        app.MapGet("/home/visitor", (Store store) =>
        {
            lock (store)
            {
                var recommended = store.Get<Cta>("ctas").Where(c => c.Audience == "visitor").ToList();
                return Results.Ok(new
                {
                    Recommended = recommended,
                    PositionOnScreen = recommended.Select(c => c.Position).DefaultIfEmpty().Min(),
                    VirtualTour = Tour(store.Get<Club>("clubs").FirstOrDefault(c => c.VirtualTourUrl is not null))
                });
            }
        });

        app.MapGet("/inbox/unread-count", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                return Results.Ok(new { Count = store.Get<Message>("messages").Count(x => x.MemberId == m.Id && !x.Read) });
        });

        app.MapGet("/app/upgrade-link", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var club = MembershipOf(store, m).Club;
                return club is null
                    ? Results.NotFound(new { message = "Link a membership to buy a day pass." })
                    : Results.Ok(new { Url = $"https://www.example.com/day-pass?club={club.Id}" });
            }
        });
    }
}
