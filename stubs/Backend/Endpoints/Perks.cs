// Part of the backend stand-in: perks. The partners' perks and the categories they are grouped in;
// a perk's promo code and redemption link are given to a member whose plan the perk is for (a Black
// Card perk to a Black Card member); anyone else gets the perk inactive, without them.
namespace Backend.Endpoints;

public class PerkCategory
{
    public string Id { get; set; }
    public string IdKey { get; set; }
    public string Name { get; set; }
    public string Icon { get; set; }
}

public class Perk
{
    public string Id { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public string Image { get; set; }
    public string BusinessImage { get; set; }
    public List<string> Categories { get; set; } = new();
    public bool IsBlackCard { get; set; }
    public bool IsFeatured { get; set; }
    public string Type { get; set; }
    public DateTime AddedAt { get; set; }
    public DateTime? ExpiresAt { get; set; }
    public string Amount { get; set; }
    public string StrikethroughAmount { get; set; }
    public string DiscountPercent { get; set; }
    public string PromoCode { get; set; }
    public string RedemptionUrl { get; set; }
    public string LegalDisclaimer { get; set; }
    public int Popularity { get; set; }
    public List<string> LifeStage { get; set; } = new();
    public List<string> Size { get; set; } = new();
    public bool IsPartnerPerk { get; set; }
    public bool IsCurrentDog { get; set; }
}

public class Perks : IEndpoints
{
    static IResult Error(int status, string message) => Results.Json(new { message }, statusCode: status);

    /// <summary>Whether the member (null: a visitor) may redeem the perk.</summary>
    static bool Active(Store store, Perk p, Member m) =>
        m is not null && (!p.IsBlackCard || store.Get<Membership>("memberships").Any(s => s.MemberId == m.Id && s.Plan == "Black Card"));

    static object View(Store store, Perk p, Member m)
    {
        var active = Active(store, p, m);
        return new
        {
            p.Id, p.Title, p.Description, p.Image, p.BusinessImage, p.Categories, p.IsBlackCard, p.IsFeatured, p.Type, p.AddedAt,
            p.ExpiresAt, p.Amount, p.StrikethroughAmount, p.DiscountPercent, p.LegalDisclaimer, Order = store.Get<Perk>("perks").Count(q => q.AddedAt < p.AddedAt),
            p.Popularity, p.LifeStage, p.Size, p.IsPartnerPerk, p.IsCurrentDog,
            IsNew = DateTime.UtcNow - p.AddedAt < TimeSpan.FromDays(14),
            Inactive = !active,
            PromoCode = active ? p.PromoCode : null,
            RedemptionUrl = active ? p.RedemptionUrl : null
        };
    }

    public void Map(WebApplication app)
    {
        app.MapGet("/perks/categories", (Store store) =>
        {
            lock (store)
                return Results.Ok(store.Get<PerkCategory>("perkCategories"));
        });

        // The perks in the partners' order; an expired perk is no longer offered.
        app.MapGet("/perks", (HttpContext context, Store store) =>
        {
            var m = Auth.Member(context);
            lock (store)
                return Results.Ok(store.Get<Perk>("perks").Where(p => p.ExpiresAt is null || p.ExpiresAt > DateTime.UtcNow)
                    .Select(p => View(store, p, m)).ToList());
        });

        app.MapGet("/perks/{id}", (string id, HttpContext context, Store store) =>
        {
            var m = Auth.Member(context);
            lock (store)
            {
                var perks = store.Get<Perk>("perks");
                var index = perks.FindIndex(p => p.Id == id && (p.ExpiresAt is null || p.ExpiresAt > DateTime.UtcNow));
                return index < 0 ? Error(404, "This perk is no longer available.") : Results.Ok(View(store, perks[index], m));
            }
        });
    }
}
