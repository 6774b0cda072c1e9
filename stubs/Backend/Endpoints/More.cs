// Part of the backend stand-in: the inbox, refer a friend, the member's language, the FAQ and requests to support. The member's inbox messages (newest
// first), read or deleted by the member; the referral programme the home screen brings, each
// member's referral code and the link a friend joins with, the friends who joined with it, and the free
// months they earned under the current promotion.
namespace Backend.Endpoints;

public partial class Message
{
    public string Subject { get; set; }
    public string Url { get; set; }
    public DateTime SentAt { get; set; }
}

/// <summary>The language the member reads the app in.</summary>
public partial class Member
{
    public string Language { get; set; }
}

public record LanguageChange(string Language, bool Notify);

public record FaqSection(string SectionHeader, string Url);

/// <summary>A category of the FAQ, with its sections' pages.</summary>
public record FaqCategory(string Title, string Icon, List<FaqSection> Sections);

/// <summary>A request to support, from a member or a visitor.</summary>
public class SupportRequest
{
    public string Id { get; set; }
    public string MemberId { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string RequestType { get; set; }
    public string Description { get; set; }
    public string PhoneType { get; set; }
}

public class ReferralProgram
{
    public string Id { get; set; }
    public ReferralPromotion Promotion { get; set; }
    public ReferralOffer Offer { get; set; }
}

public record ReferralPromotion(string OfferName);

public record ReferralOffer(string Title, string Body, ReferralOffer Hero);

/// <summary>A friend who joined with a member's referral code.</summary>
public class Referral
{
    public string Id { get; set; }
    public string ReferrerId { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Status { get; set; }
    public DateTime Date { get; set; }
    public string CurrentPromotionOfferName { get; set; }
}

public class More : IEndpoints
{
    public static ReferralProgram Program(Store store) => store.Get<ReferralProgram>("referralPrograms").FirstOrDefault();

    public void Map(WebApplication app)
    {
        app.MapGet("/inbox/messages", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                return Results.Ok(store.Get<Message>("messages").Where(x => x.MemberId == m.Id).OrderByDescending(x => x.SentAt).ToList());
        });

        app.MapPost("/inbox/messages/{id}/read", (string id, HttpContext context, Store store) => WithMessage(id, context, store, (messages, message) => message.Read = true));

        app.MapDelete("/inbox/messages/{id}", (string id, HttpContext context, Store store) => WithMessage(id, context, store, (messages, message) => messages.Remove(message)));

        app.MapPost("/members/me/language", (LanguageChange change, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                m.Language = change.Language;
            return Results.Ok(new { });
        });

        app.MapGet("/faq", (Store store) =>
        {
            lock (store)
                return Results.Ok(store.Get<FaqCategory>("faq"));
        });

        app.MapPost("/support/requests", (SupportRequest request, HttpContext context, Store store) =>
        {
            if (new[] { request.FirstName, request.LastName, request.Email, request.RequestType, request.Description }.Any(string.IsNullOrWhiteSpace))
                return Results.BadRequest();
            lock (store)
            {
                request.Id = Guid.NewGuid().ToString("N");
                request.MemberId = Auth.Member(context)?.Id;
                store.Get<SupportRequest>("supportRequests").Add(request);
            }
            return Results.Ok(new { request.Id });
        });

        app.MapGet("/referrals", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var code = (m.FirstName + m.Id).ToUpperInvariant();
                var friends = store.Get<Referral>("referrals").Where(r => r.ReferrerId == m.Id).OrderByDescending(r => r.Date).ToList();
                var offerName = Program(store)?.Promotion?.OfferName;
                return Results.Ok(new
                {
                    ReferralCode = code,
                    ReferralLink = $"{context.Request.Scheme}://{context.Request.Host}/join?referral={code}",
                    FreeMonths = friends.Count(r => r.Status == "Free" && r.CurrentPromotionOfferName == offerName),
                    ReferredUsers = friends
                });
            }
        });
    }

    static IResult WithMessage(string id, HttpContext context, Store store, Action<List<Message>, Message> change)
    {
        if (Auth.Member(context) is not { } m)
            return Results.Unauthorized();
        lock (store)
        {
            var messages = store.Get<Message>("messages");
            if (messages.FirstOrDefault(x => x.Id == id && x.MemberId == m.Id) is not { } message)
                return Results.NotFound();
            change(messages, message);
            return Results.Ok(new { });
        }
    }
}
