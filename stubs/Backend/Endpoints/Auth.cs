// Part of the backend stand-in: the member's account. Signing in and out (bearer tokens), signing up
// with an emailed verification link, the member's own record, deleting the account, linking a gym
// membership to it, and the countries the app serves. Mail goes to an outbox that stands in for the
// member's mailbox. Other areas find the signed-in member with Auth.Member(context).
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace Backend.Endpoints;

public partial class Member
{
    public string Id { get; set; }
    public string Email { get; set; }
    public string Password { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Country { get; set; }
    public bool EmailVerified { get; set; }
    public string VerificationCode { get; set; }
}

public partial class Membership
{
    public string Id { get; set; }
    public string MemberId { get; set; }
    public string ZipCode { get; set; }
    public string BirthYear { get; set; }
    public string Plan { get; set; }
    public string HomeClubId { get; set; }
}

public partial class Club
{
    public string Id { get; set; }
    public string Name { get; set; }
}

public record Country(string CountryCode, string Name);

public record Mail(string To, string Subject, string Link);

public record Credentials(string Email, string Password);

public record SignUp(string Email, string Password, string FirstName, string LastName, string Country);

public record LinkRequest(string Barcode, string ZipCode, string BirthYear);

public class Auth : IEndpoints
{
    static readonly ConcurrentDictionary<string, string> Tokens = new();
    static readonly Regex EmailPattern = new(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

    /// <summary>The member whose bearer token the request carries, or null.</summary>
    public static Member Member(HttpContext context)
    {
        var header = context.Request.Headers.Authorization.ToString();
        if (!header.StartsWith("Bearer ") || !Tokens.TryGetValue(header["Bearer ".Length..], out var id))
            return null;
        var store = context.RequestServices.GetRequiredService<Store>();
        lock (store)
            return store.Get<Member>("members").FirstOrDefault(m => m.Id == id);
    }

    static IResult Error(int status, string message) => Results.Json(new { message }, statusCode: status);

    static string NewCode() => Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();

    static object View(Store store, Member m) => new
    {
        m.Id, m.Email, m.FirstName, m.LastName, m.Country,
        Memberships = store.Get<Membership>("memberships").Where(s => s.MemberId == m.Id).Select(s => new
        {
            Barcode = s.Id, s.Plan, HomeClub = store.Get<Club>("clubs").FirstOrDefault(c => c.Id == s.HomeClubId)?.Name
        })
    };

    static void SendVerification(Store store, HttpContext context, Member m)
    {
        m.VerificationCode = NewCode();
        var link = $"{context.Request.Scheme}://{context.Request.Host}/auth/verify-email?code={m.VerificationCode}";
        store.Get<Mail>("outbox").Add(new Mail(m.Email, "Verify your email", link));
    }

    public void Map(WebApplication app)
    {
        app.MapPost("/auth/login", (Credentials c, Store store) =>
        {
            lock (store)
            {
                var m = store.Get<Member>("members").FirstOrDefault(m => string.Equals(m.Email, c.Email?.Trim(), StringComparison.OrdinalIgnoreCase));
                if (m is null || m.Password != c.Password)
                    return Error(401, "The email or password is incorrect.");
                if (!m.EmailVerified)
                    return Error(403, "Verify your email address before you sign in.");
                var token = NewCode();
                Tokens[token] = m.Id;
                return Results.Ok(new { AccessToken = token, Member = View(store, m) });
            }
        });

        app.MapPost("/auth/logout", (HttpContext context) =>
        {
            Tokens.TryRemove(context.Request.Headers.Authorization.ToString().Replace("Bearer ", ""), out _);
            return Results.NoContent();
        });

        app.MapGet("/auth/me", (HttpContext context, Store store) =>
        {
            if (Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                return Results.Ok(View(store, m));
        });

        app.MapGet("/auth/email", (string email, Store store) =>
        {
            lock (store)
            {
                var m = store.Get<Member>("members").FirstOrDefault(m => string.Equals(m.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));
                return Results.Ok(new { Registered = m is not null, Verified = m?.EmailVerified == true });
            }
        });

        app.MapPost("/auth/signup", (SignUp s, HttpContext context, Store store) =>
        {
            if (string.IsNullOrWhiteSpace(s.Email) || !EmailPattern.IsMatch(s.Email.Trim()))
                return Error(400, "Enter a valid email address.");
            if (s.Password is not { Length: >= 8 } || !s.Password.Any(char.IsLetter) || !s.Password.Any(char.IsDigit))
                return Error(400, "The password needs at least 8 characters, with letters and numbers.");
            if (string.IsNullOrWhiteSpace(s.FirstName) || string.IsNullOrWhiteSpace(s.LastName))
                return Error(400, "Enter your first and last name.");
            lock (store)
            {
                var members = store.Get<Member>("members");
                if (members.Any(m => string.Equals(m.Email, s.Email.Trim(), StringComparison.OrdinalIgnoreCase)))
                    return Error(409, "An account with this email already exists.");
                var member = new Member
                {
                    Id = NewCode(), Email = s.Email.Trim(), Password = s.Password,
                    FirstName = s.FirstName.Trim(), LastName = s.LastName.Trim(), Country = s.Country
                };
                members.Add(member);
                SendVerification(store, context, member);
                return Results.Created($"/auth/members/{member.Id}", View(store, member));
            }
        });

        app.MapPost("/auth/resend-verification", (Credentials c, HttpContext context, Store store) =>
        {
            lock (store)
            {
                var m = store.Get<Member>("members").FirstOrDefault(m => string.Equals(m.Email, c.Email?.Trim(), StringComparison.OrdinalIgnoreCase));
                if (m is null || m.EmailVerified)
                    return Results.NotFound();
                SendVerification(store, context, m);
                return Results.NoContent();
            }
        });

        app.MapGet("/auth/verify-email", (string code, Store store) =>
        {
            lock (store)
            {
                var m = store.Get<Member>("members").FirstOrDefault(m => !m.EmailVerified && m.VerificationCode == code);
                if (m is null)
                    return Results.NotFound("This link is no longer valid.");
                m.EmailVerified = true;
                m.VerificationCode = null;
                return Results.Ok("Your email address is verified.");
            }
        });

        app.MapGet("/outbox", (string to, Store store) =>
        {
            lock (store)
                return Results.Ok(store.Get<Mail>("outbox").Where(m => string.Equals(m.To, to, StringComparison.OrdinalIgnoreCase)).ToList());
        });

        app.MapDelete("/auth/account", (HttpContext context, Store store) =>
        {
            if (Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                store.Get<Member>("members").Remove(m);
                store.Get<Membership>("memberships").Where(s => s.MemberId == m.Id).ToList().ForEach(s => s.MemberId = null);
                store.Get<Mail>("outbox").Add(new Mail(m.Email, "Your app account is deleted", null));
            }
            foreach (var token in Tokens.Where(t => t.Value == m.Id).Select(t => t.Key).ToList())
                Tokens.TryRemove(token, out _);
            return Results.NoContent();
        });

        app.MapPost("/memberships/link", (LinkRequest r, HttpContext context, Store store) =>
        {
            if (Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var membership = store.Get<Membership>("memberships").FirstOrDefault(s => s.Id == r.Barcode?.Trim());
                if (membership is null)
                    return Results.Ok(new { Result = "NoHousehold" });
                if (membership.MemberId is not null && membership.MemberId != m.Id
                    || !string.Equals(membership.ZipCode, r.ZipCode?.Trim(), StringComparison.OrdinalIgnoreCase)
                    || !string.IsNullOrEmpty(r.BirthYear) && membership.BirthYear != r.BirthYear.Trim())
                    return Results.Ok(new { Result = "Unsuccessful" });
                membership.MemberId = m.Id;
                return Results.Ok(new { Result = "Successful" });
            }
        });

        app.MapGet("/countries", (Store store) =>
        {
            lock (store)
                return Results.Ok(store.Get<Country>("countries"));
        });
    }
}
