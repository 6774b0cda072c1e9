// Part of the backend stand-in: the member's personal details. Their names, birth date, email and
// phone (read and changed), their profile picture (uploaded as a media item that a change of the
// details then attaches to the account), and the member record the club's payment provider keeps of
// a member with a gym membership. Their fitness profile's height and weight with their units, and their
// motivation and the fitness level and target picked on their edits, which the fitness profile kept with the workouts' level and goal (PUT /workouts/fitness-profile) holds.
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Backend.Endpoints;

public partial class Member
{
    public string PhoneNumber { get; set; }
    public string PictureMediaId { get; set; }
    public double? Height { get; set; }
    public string HeightUnits { get; set; }
    public double? Weight { get; set; }
    public string WeightUnits { get; set; }
    public string Motivation { get; set; }
    public string FitnessLevelPicked { get; set; }
    public string FitnessTarget { get; set; }
}

public class Media
{
    public string Id { get; set; }
    public string MemberId { get; set; }
    public string FileType { get; set; }
    public string Data { get; set; }
}

/// <summary>
/// The payment provider's record of a member: the names and status the app last sent for the membership.
/// </summary>
public class PaymentMember
{
    public string Id { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string MembershipStatus { get; set; }
}

public record MediaUpload(string Data, string FileType);

public record MediaRef(string Id);

public record AccountUpdate(string FirstName, string LastName, string BirthDateString, string Email, string PhoneNumber, MediaRef Media);

public record MemberRecord(string UniqueKeyHashCode, string AccountMemberId, string FirstName, string LastName, string MembershipStatus);

public class Profile : IEndpoints
{
    static readonly Regex EmailPattern = new(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");
    static readonly string[] BirthDateFormats = ["MM/dd/yyyy", "yyyy-MM-dd"];

    static IResult Error(int status, string message) => Results.Json(new { message }, statusCode: status);

    static string Hash(string value) => Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(value)));

    static object Details(Store store, Member m)
    {
        var membership = store.Get<Membership>("memberships").FirstOrDefault(s => s.MemberId == m.Id);
        var picture = m.PictureMediaId is null ? null : $"profile/picture?id={m.PictureMediaId}";
        return new
        {
            m.FirstName, m.LastName, m.Email, m.PhoneNumber,
            MemberBirthDateTime = DateTime.TryParse(m.BirthDate, CultureInfo.InvariantCulture, out var birthDate) ? birthDate : (DateTime?)null,
            AccountMemberId = membership?.Id,
            UniqueKeyHashCode = membership is null ? null : Hash(membership.Id),
            UniqueKeySourceType = membership is null ? null : "Barcode",
            OwnershipCode = membership?.HomeClubId,
            MembershipStatus = membership?.Status,
            FullSizeProfileUploadUri = picture,
            SmallProfileUploadUri = picture,
        };
    }

    public static object FitnessProfileOf(Member m) =>
        new FitnessProfile(m.FitnessLevel, m.FitnessGoal, m.Height, m.HeightUnits, m.Weight, m.WeightUnits, m.Motivation, m.FitnessLevelPicked, m.FitnessTarget);

    /// <summary>Keeps the height, weight and motivation sent; a value is kept with the unit it was given in.</summary>
    public static void KeepBody(Member m, FitnessProfile profile)
    {
        if (profile.Height is { } height)
            (m.Height, m.HeightUnits) = (height, profile.HeightUnits ?? m.HeightUnits);
        if (profile.Weight is { } weight)
            (m.Weight, m.WeightUnits) = (weight, profile.WeightUnits ?? m.WeightUnits);
        m.Motivation = profile.Motivation ?? m.Motivation;
        m.FitnessLevelPicked = profile.FitnessLevel ?? m.FitnessLevelPicked;
        m.FitnessTarget = profile.FitnessTarget ?? m.FitnessTarget;
    }

    public void Map(WebApplication app)
    {
        app.MapGet("/workouts/fitness-profile", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                return Results.Ok(FitnessProfileOf(m));
        });

        app.MapGet("/profile", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                return Results.Ok(Details(store, m));
        });

        // Names need two letters, the email its form and no other account's; an empty birth date or
        // phone leaves the one kept.
        app.MapPut("/profile", (AccountUpdate u, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            if ((u.FirstName?.Trim().Length ?? 0) < 2 || (u.LastName?.Trim().Length ?? 0) < 2)
                return Error(400, "First and last name need at least 2 letters.");
            if (u.Email is null || !EmailPattern.IsMatch(u.Email.Trim()))
                return Error(400, "Enter a valid email address.");
            DateTime birthDate = default;
            if (!string.IsNullOrWhiteSpace(u.BirthDateString) &&
                (!DateTime.TryParseExact(u.BirthDateString.Trim(), BirthDateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out birthDate) || birthDate > DateTime.Today))
                return Error(400, "Enter a valid birth date.");
            lock (store)
            {
                if (store.Get<Member>("members").Any(o => o.Id != m.Id && string.Equals(o.Email, u.Email.Trim(), StringComparison.OrdinalIgnoreCase)))
                    return Error(409, "That email belongs to another account.");
                if (u.Media is not null && !store.Get<Media>("media").Any(x => x.Id == u.Media.Id && x.MemberId == m.Id))
                    return Error(400, "The picture was not uploaded.");
                (m.FirstName, m.LastName, m.Email) = (u.FirstName.Trim(), u.LastName.Trim(), u.Email.Trim());
                if (!string.IsNullOrWhiteSpace(u.BirthDateString))
                    m.BirthDate = birthDate.ToString("yyyy-MM-dd");
                if (!string.IsNullOrWhiteSpace(u.PhoneNumber))
                    m.PhoneNumber = u.PhoneNumber.Trim();
                if (u.Media is not null)
                    m.PictureMediaId = u.Media.Id;
                return Results.Ok(Details(store, m));
            }
        });

        app.MapPut("/profile/picture", (MediaUpload upload, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            if (string.IsNullOrEmpty(upload.Data))
                return Error(400, "Choose a picture to upload.");
            var media = new Media { Id = Guid.NewGuid().ToString("N"), MemberId = m.Id, FileType = upload.FileType, Data = upload.Data };
            lock (store)
                store.Get<Media>("media").Add(media);
            return Results.Ok(new { media.Id, media.FileType, Uri = $"profile/picture?id={media.Id}" });
        });

        app.MapGet("/profile/picture", (string id, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                return store.Get<Media>("media").FirstOrDefault(x => x.Id == id && x.MemberId == m.Id) is { } media
                    ? Results.Bytes(Convert.FromBase64String(media.Data), "image/jpeg")
                    : Results.NotFound();
        });

        // The payment provider takes a member's record only for the account's own membership, known by its key's hash.
        app.MapPost("/profile/member", (MemberRecord r, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var membership = store.Get<Membership>("memberships").FirstOrDefault(s => s.MemberId == m.Id && s.Id == r.AccountMemberId);
                if (membership is null || r.UniqueKeyHashCode != Hash(membership.Id))
                    return Error(404, "No such member.");
                var members = store.Get<PaymentMember>("paymentMembers");
                members.RemoveAll(p => p.Id == membership.Id);
                var record = new PaymentMember { Id = membership.Id, FirstName = r.FirstName, LastName = r.LastName, MembershipStatus = r.MembershipStatus };
                members.Add(record);
                return Results.Ok(record);
            }
        });
    }
}
