// Part of the backend stand-in: the keytag. What the signed-in account shows at a club's front desk
// (its keytag, kind of membership and club, or the guest pass a member gave it), the clubs' marketing
// programmes and messages for it, the screenshots of keytags the app reports, check-ins (a front desk
// scans a keytag, and the member reads their check-ins month by month), a Black Card member's guest
// passes (listing, inviting, unlocking and removing guests) and a non-member's day pass (an adult
// claims one at their chosen club).
namespace Backend.Endpoints;

public partial class Member
{
    public string BirthDate { get; set; }

    /// <summary>
    /// The club a non-member chose, where the app offers them a day pass.
    /// </summary>
    public string PreferredClubId { get; set; }
}

/// <summary>
/// A non-member's one-day pass to a club; its code checks them in.
/// </summary>
public class DayPass
{
    public string Id { get; set; }
    public string MemberId { get; set; }
    public string ClubId { get; set; }
}

public record BirthDateRequest(string BirthDate);

public record DayPassRequest(string ClubId);

/// <summary>
/// A Black Card member's guest pass: the guest accepts the member's invitation, and the member unlocks
/// the pass before the guest can check in with it.
/// </summary>
public class GuestPass
{
    public string Id { get; set; }
    public string MemberId { get; set; }
    public string GuestMemberId { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public bool InviteAccepted { get; set; }
    public bool Locked { get; set; }
}

public class MarketingProgram
{
    public string Id { get; set; }
    public string PfxClubId { get; set; }
    public string MarketingProgramName { get; set; }
    public string ProspectType { get; set; }
    public int OnboardingProgramId { get; set; }
    public string BackgroundImage { get; set; }
    public string ClubValueLogoMaskModePath { get; set; }
}

public record ClubMessage(string Id, string Message);

/// <summary>
/// A check-in; a seeded one is a number of days ago (at 6 pm), one the front desk records is now.
/// </summary>
public class CheckIn
{
    public string Id { get; set; }
    public string MemberId { get; set; }
    public string ClubId { get; set; }
    public int? DaysAgo { get; set; }
    public DateTime? Date { get; set; }
    public DateTime At => Date ?? DateTime.Today.AddDays(-(DaysAgo ?? 0)).AddHours(18);
}

public record Scan(string Keytag, string ClubId);

public record ActiveMessageRequest(string ClubId, string ProfileId);

public record KeytagScreenshot(string MemberId, string Keytag, DateTime TakenAt);

public class Keytag : IEndpoints
{
    static readonly Dictionary<string, string> MembershipTypes = new()
    {
        ["Classic"] = "Classic", ["Classic Plus"] = "ClassicPlus", ["Black Card"] = "BlackCard", ["Black Card Plus"] = "BlackCardPlus"
    };

    /// <summary>
    /// The account as its keytag shows it: a member by their membership, a guest by the guest pass a
    /// member gave them (locked until that member unlocks it), anyone else as a non-member.
    /// </summary>
    static object View(Store store, Member m)
    {
        var membership = store.Get<Membership>("memberships").FirstOrDefault(s => s.MemberId == m.Id);
        var guestPass = membership is null ? store.Get<GuestPass>("guestPasses").FirstOrDefault(p => p.GuestMemberId == m.Id) : null;
        var dayPass = membership is null && guestPass is null ? store.Get<DayPass>("dayPasses").FirstOrDefault(p => p.MemberId == m.Id) : null;
        var host = guestPass is null ? null : store.Get<Membership>("memberships").FirstOrDefault(s => s.MemberId == guestPass.MemberId);
        var clubId = membership?.HomeClubId ?? host?.HomeClubId ?? dayPass?.ClubId ?? m.PreferredClubId ?? string.Empty;
        var club = store.Get<Club>("clubs").FirstOrDefault(c => c.Id == clubId);
        return new
        {
            Kind = membership is not null ? "Member" : dayPass is not null ? "DayPassGuest" : guestPass is null ? "NonMember" : guestPass.Locked ? "Guest" : "GuestOnly",
            m.Id, m.FirstName, m.LastName, m.Email, m.BirthDate,
            Keytag = membership?.Id ?? dayPass?.Id ?? string.Empty,
            GuestKeytag = guestPass?.Id,
            MembershipType = membership is not null ? MembershipTypes.GetValueOrDefault(membership.Plan, "Classic")
                : dayPass is not null ? "FreeDayPass"
                : guestPass is null ? "NonMember" : guestPass.Locked ? "LockedGuest" : "BlackCardGuest",
            MembershipTypeList = membership is null ? new List<string>() : new List<string> { membership.Plan },
            PrimaryClubId = clubId,
            PrimaryClub = new { Id = clubId, club?.Name },
            MembershipClubId = membership?.HomeClubId ?? string.Empty,
            ClubRegion = m.Country,
            ProspectType = membership is null ? "Prospect" : "Member",
            BillingActive = membership is not null && membership.PastDueBalance <= 0,
            GuestPassSlots = membership?.Plan is "Black Card" or "Black Card Plus" ? 4 : 0,
            MarketingPrograms = Programs(store, clubId).Select(p => p.MarketingProgramName == "DayPass" ? DayPassProgram(store, m, membership, p) : (object)p)
        };
    }

    static List<MarketingProgram> Programs(Store store, string clubId) =>
        store.Get<MarketingProgram>("marketingPrograms").Where(p => p.PfxClubId == clubId).ToList();

    /// <summary>
    /// A day pass is for an adult who has no membership and no day pass yet; without a birthday on the
    /// account, the backend can't tell.
    /// </summary>
    static string DayPassIneligibility(Store store, Member m, Membership membership)
    {
        if (membership is not null)
            return "Member";
        if (store.Get<DayPass>("dayPasses").Any(p => p.MemberId == m.Id))
            return "AlreadyClaimed";
        if (!DateTime.TryParse(m.BirthDate, out var birthDate))
            return "NoBirthDate";
        return birthDate.AddYears(18) > DateTime.Today ? "TooYoung" : null;
    }

    static object DayPassProgram(Store store, Member m, Membership membership, MarketingProgram p)
    {
        var reason = DayPassIneligibility(store, m, membership);
        var claimed = reason == "AlreadyClaimed";
        return new
        {
            p.Id, p.PfxClubId, p.MarketingProgramName, IsProgramDefaultForUser = membership is null,
            DaySettings = new
            {
                DayPassClaimStatus = reason is null ? "Available" : claimed ? "Claimed" : "Ineligible",
                DayPassClaimIneligibilityReasonCode = claimed ? null : reason,
                DayPassRedeemStatus = claimed,
                RedeemStatus = claimed ? "UserActive" : null
            }
        };
    }

    /// <summary>
    /// The account whose keytag this is: a membership's barcode or an unlocked guest pass.
    /// </summary>
    static string KeytagOwner(Store store, string keytag) =>
        store.Get<Membership>("memberships").FirstOrDefault(s => s.Id == keytag && s.MemberId is not null)?.MemberId
        ?? store.Get<GuestPass>("guestPasses").FirstOrDefault(p => p.Id == keytag && !p.Locked)?.GuestMemberId
        ?? store.Get<DayPass>("dayPasses").FirstOrDefault(p => p.Id == keytag)?.MemberId;

    static object GuestView(GuestPass p) => new
    {
        p.Id, p.FirstName, p.LastName, FriendlyTypeName = "Black Card guest",
        IsGuestLocked = !p.InviteAccepted, DisplayBarricade = p.Locked, CanSendInvite = !p.InviteAccepted
    };

    /// <summary>
    /// The signed-in member's guest pass of that id, or the reason there is none.
    /// </summary>
    static (GuestPass, IResult) OwnGuestPass(HttpContext context, Store store, string id)
    {
        if (Auth.Member(context) is not { } m)
            return (null, Results.Unauthorized());
        var pass = store.Get<GuestPass>("guestPasses").FirstOrDefault(p => p.Id == id && p.MemberId == m.Id);
        return pass is null ? (null, Results.NotFound()) : (pass, null);
    }

    public void Map(WebApplication app)
    {
        app.MapPost("/keytag/birth-date", (BirthDateRequest r, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            if (!DateTime.TryParse(r.BirthDate, out var birthDate) || birthDate > DateTime.Today)
                return Results.Json(new { message = "Enter your date of birth." }, statusCode: 400);
            lock (store)
                m.BirthDate = birthDate.ToString("yyyy-MM-dd");
            return Results.NoContent();
        });

        app.MapPost("/keytag/day-pass", (DayPassRequest r, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var membership = store.Get<Membership>("memberships").FirstOrDefault(s => s.MemberId == m.Id);
                var offered = Programs(store, r.ClubId ?? string.Empty).Any(p => p.MarketingProgramName == "DayPass");
                if (!offered || DayPassIneligibility(store, m, membership) is { } reason)
                    return Results.Json(new { message = "You can't claim a day pass at this club." }, statusCode: 409);
                var dayPass = new DayPass { Id = $"D{Random.Shared.Next(3000000, 3999999)}", MemberId = m.Id, ClubId = r.ClubId };
                store.Get<DayPass>("dayPasses").Add(dayPass);
                return Results.Ok(new { dayPass.Id, dayPass.ClubId });
            }
        });

        app.MapGet("/guest-passes", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                return Results.Ok(store.Get<GuestPass>("guestPasses").Where(p => p.MemberId == m.Id).Select(GuestView).ToList());
        });

        app.MapPost("/guest-passes/invitations", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var membership = store.Get<Membership>("memberships").FirstOrDefault(s => s.MemberId == m.Id);
                var passes = store.Get<GuestPass>("guestPasses");
                if (membership?.Plan is not "Black Card" and not "Black Card Plus")
                    return Results.Json(new { message = "Guest passes come with a Black Card membership." }, statusCode: 403);
                if (passes.Count(p => p.MemberId == m.Id) >= 4)
                    return Results.Json(new { message = "You have as many guests as your membership allows." }, statusCode: 409);
                var pass = new GuestPass { Id = $"G{Random.Shared.Next(2000000, 2999999)}", MemberId = m.Id, Locked = true };
                passes.Add(pass);
                return Results.Ok(new { Url = $"{context.Request.Scheme}://{context.Request.Host}/guest-passes/{pass.Id}/accept" });
            }
        });

        app.MapPost("/guest-passes/{id}/unlock", (string id, HttpContext context, Store store) =>
        {
            lock (store)
            {
                var (pass, error) = OwnGuestPass(context, store, id);
                if (pass is null)
                    return error;
                pass.Locked = false;
                return Results.NoContent();
            }
        });

        app.MapPost("/guest-passes/{id}/unlock-email", (string id, HttpContext context, Store store) =>
        {
            lock (store)
            {
                var (pass, error) = OwnGuestPass(context, store, id);
                if (pass is null)
                    return error;
                if (pass.InviteAccepted || pass.Email is null)
                    return Results.Json(new { message = "This guest has no invitation to accept." }, statusCode: 409);
                var link = $"{context.Request.Scheme}://{context.Request.Host}/guest-passes/{pass.Id}/accept";
                store.Get<Mail>("outbox").Add(new Mail(pass.Email, "Accept your guest pass", link));
                return Results.NoContent();
            }
        });

        app.MapDelete("/guest-passes/{id}", (string id, HttpContext context, Store store) =>
        {
            lock (store)
            {
                var (pass, error) = OwnGuestPass(context, store, id);
                if (pass is null)
                    return error;
                store.Get<GuestPass>("guestPasses").Remove(pass);
                return Results.NoContent();
            }
        });

        app.MapPost("/checkins", (Scan scan, Store store) =>
        {
            lock (store)
            {
                if (KeytagOwner(store, scan.Keytag?.Replace(" ", string.Empty)) is not { } memberId)
                    return Results.Json(new { message = "This keytag checks no one in." }, statusCode: 404);
                var checkIn = new CheckIn { Id = Guid.NewGuid().ToString("N"), MemberId = memberId, ClubId = scan.ClubId, Date = DateTime.Now };
                store.Get<CheckIn>("checkIns").Add(checkIn);
                return Results.Created($"/checkins/{checkIn.Id}", new { checkIn.Id, Date = checkIn.At });
            }
        });

        app.MapGet("/checkins", (int year, int month, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var clubs = store.Get<Club>("clubs");
                var checkIns = store.Get<CheckIn>("checkIns")
                    .Where(c => c.MemberId == m.Id && c.At.Year == year && c.At.Month == month)
                    .OrderByDescending(c => c.At)
                    .Select(c => new { Date = c.At, ClubName = clubs.FirstOrDefault(k => k.Id == c.ClubId)?.Name, LogEvent = "Check-in" })
                    .ToList();
                return Results.Ok(new { Year = year, Month = month, IsMonthDiverse = false, MonthBonus = 0, CheckIns = checkIns });
            }
        });

        app.MapGet("/keytag", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                return Results.Ok(View(store, m));
        });

        app.MapGet("/keytag/clubs/{clubId}/marketing", (string clubId, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is null)
                return Results.Unauthorized();
            lock (store)
                return Results.Ok(Programs(store, clubId));
        });

        app.MapPost("/keytag/active-message", (ActiveMessageRequest r, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is null)
                return Results.Unauthorized();
            lock (store)
                return Results.Ok(new { store.Get<ClubMessage>("clubMessages").FirstOrDefault(c => c.Id == r.ClubId)?.Message });
        });

        app.MapPost("/keytag/screenshots", (KeytagScreenshot r, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                store.Get<KeytagScreenshot>("keytagScreenshots").Add(r with { MemberId = m.Id, TakenAt = DateTime.UtcNow });
            return Results.NoContent();
        });
    }
}
