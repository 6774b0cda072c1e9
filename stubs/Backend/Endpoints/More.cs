// Part of the backend stand-in: refer a friend. The referral programme the home screen brings, each
// member's referral code and the link a friend joins with, the friends who joined with it, and the free
// months they earned under the current promotion.
namespace Backend.Endpoints;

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
}
