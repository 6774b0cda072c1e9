// Part of the backend stand-in: the member's gym membership. Their plan, agreement and status, the
// plans they may upgrade to and the upgrade itself (which writes a new agreement and its contract and
// sets the billing fee), and the member's documents: each listed, contracts as PDFs made from the
// agreement, other files as web pages.
using System.Globalization;
using System.Text;

namespace Backend.Endpoints;

public partial class Membership
{
    public string Status { get; set; }
    public DateTime? MemberSince { get; set; }
    public string AgreementNumber { get; set; }
    public string AgreementSuffix { get; set; }
    public decimal PastDueBalance { get; set; }
}

public partial class Plan
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string MembershipType { get; set; }
    public int Rank { get; set; }
    public decimal MonthlyFee { get; set; }
    public decimal AnnualFee { get; set; }
    public List<string> Benefits { get; set; } = new();
}

public class Document
{
    public string Id { get; set; }
    public string MemberId { get; set; }
    public string Name { get; set; }
    public string Location { get; set; }
    public string DocumentType { get; set; }
    public string DocumentLocation { get; set; }
    public string PlanId { get; set; }
    public string AgreementSuffix { get; set; }
}

/// <summary>An offer to a member to come back to a plan (by its membership type).</summary>
public class RenewalOffer
{
    public string MemberId { get; set; }
    public string MembershipType { get; set; }
    public string Offer { get; set; }
}

public record UpgradeRequest(string ProductId);

public class MembershipEndpoints : IEndpoints
{
    static IResult Error(int status, string message) => Results.Json(new { message }, statusCode: status);

    static Membership MembershipOf(Store store, Member m) => store.Get<Membership>("memberships").FirstOrDefault(s => s.MemberId == m.Id);

    static Plan PlanOf(Store store, Membership s) => store.Get<Plan>("plans").FirstOrDefault(p => p.Name == s.Plan);

    /// <summary>The plans above the member's own, for an active membership.</summary>
    static List<Plan> UpgradesOf(Store store, Membership s) =>
        s.Status == "Active" && PlanOf(store, s) is { } plan
            ? store.Get<Plan>("plans").Where(p => p.Rank > plan.Rank).OrderBy(p => p.Rank).ToList()
            : new List<Plan>();

    static object View(Store store, Member m, Membership s)
    {
        var plan = PlanOf(store, s);
        return new
        {
            MemberName = $"{m.FirstName} {m.LastName}",
            plan?.MembershipType, PlanName = s.Plan, s.Status, s.MemberSince, s.PastDueBalance,
            HomeClub = store.Get<Club>("clubs").FirstOrDefault(c => c.Id == s.HomeClubId)?.Name,
            AgreementInformation = new { s.AgreementNumber, s.AgreementSuffix, plan?.MonthlyFee, plan?.AnnualFee }
        };
    }

    static string BaseUrl(HttpContext context) => $"{context.Request.Scheme}://{context.Request.Host}/";

    public void Map(WebApplication app)
    {
        app.MapGet("/membership", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                return MembershipOf(store, m) is { } s ? Results.Ok(View(store, m, s)) : Error(404, "No gym membership is linked to this account.");
        });

        app.MapGet("/membership/upgrade-eligibility", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                return Results.Ok(new { CanUpgrade = MembershipOf(store, m) is { } s && UpgradesOf(store, s).Count > 0 });
        });

        app.MapGet("/membership/offers", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var upgrades = MembershipOf(store, m) is { } s ? UpgradesOf(store, s) : new List<Plan>();
                return Results.Ok(new
                {
                    MasterDescId = "UpgradeNow",
                    Offers = upgrades.Select(p => new { Code = "MILABEX", ProductId = p.Id, p.Name, p.MonthlyFee, p.AnnualFee, p.Benefits })
                });
            }
        });

        app.MapGet("/membership/agreement", (string productId, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var plan = store.Get<Plan>("plans").FirstOrDefault(p => p.Id == productId);
                if (plan is null)
                    return Error(404, "There is no such plan.");
                return Results.Ok(new
                {
                    ProductId = plan.Id,
                    Title = $"{plan.Name} membership agreement",
                    Text = AgreementText(m, plan, MembershipOf(store, m)?.HomeClubId is { } club ? store.Get<Club>("clubs").FirstOrDefault(c => c.Id == club)?.Name : null)
                });
            }
        });

        app.MapGet("/membership/idv-link", (HttpContext context) =>
            Auth.Member(context) is null ? Results.Unauthorized() : Results.Ok(new { Link = $"{BaseUrl(context)}membership/verify-identity" }));

        app.MapGet("/membership/cuts", (string club) =>
            Results.Content($"<html><body><h1>Schedule a cut</h1><p>{System.Net.WebUtility.HtmlEncode(club)}</p></body></html>", "text/html"));

        app.MapGet("/membership/terms", () => Results.Content("<html><body><h1>Membership terms and conditions</h1></body></html>", "text/html"));

        app.MapPost("/membership/upgrade", (UpgradeRequest r, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                if (MembershipOf(store, m) is not { } s)
                    return Error(404, "No gym membership is linked to this account.");
                var plan = UpgradesOf(store, s).FirstOrDefault(p => p.Id == r.ProductId);
                if (plan is null)
                    return Error(409, "This membership can't be upgraded to that plan.");
                if (s.PastDueBalance > 0)
                    return Error(409, "Pay your past-due balance before you upgrade.");
                s.Plan = plan.Name;
                Billing.Account(store, m).MonthlyFee = plan.MonthlyFee;
                s.AgreementSuffix = (int.Parse(s.AgreementSuffix) + 1).ToString("00");
                var documents = store.Get<Document>("documents");
                documents.Add(new Document
                {
                    Id = $"d{documents.Count + 1}", MemberId = m.Id, Name = $"Membership agreement - {plan.Name}",
                    Location = store.Get<Club>("clubs").FirstOrDefault(c => c.Id == s.HomeClubId)?.Name,
                    DocumentType = "CONTRACT", DocumentLocation = "PDF", PlanId = plan.Id, AgreementSuffix = s.AgreementSuffix
                });
                return Results.Ok(View(store, m, s));
            }
        });

        app.MapGet("/documents", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                return Results.Ok(new
                {
                    Documents = store.Get<Document>("documents").Where(d => d.MemberId == m.Id).Select(d => new
                    {
                        d.Id, d.Name, d.Location, d.DocumentType, d.DocumentLocation,
                        DocumentURL = d.DocumentLocation == "HTML" ? $"{BaseUrl(context)}documents/{d.Id}/html" : null
                    })
                });
        });

        app.MapGet("/documents/{id}/pdf", (string id, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var d = store.Get<Document>("documents").FirstOrDefault(d => d.Id == id && d.MemberId == m.Id);
                if (d is null || d.DocumentLocation != "PDF")
                    return Results.NotFound();
                var s = MembershipOf(store, m);
                var plan = store.Get<Plan>("plans").FirstOrDefault(p => p.Id == d.PlanId) ?? (s is null ? null : PlanOf(store, s));
                var lines = new List<string> { d.Name, $"Member: {m.FirstName} {m.LastName}", $"Club: {d.Location}" };
                if (s is not null && plan is not null)
                    lines.AddRange(new[]
                    {
                        $"Agreement: {s.AgreementNumber}-{d.AgreementSuffix ?? s.AgreementSuffix}",
                        $"Plan: {plan.Name}",
                        $"Monthly fee: {plan.MonthlyFee.ToString("C", CultureInfo.GetCultureInfo("en-US"))}",
                        $"Annual fee: {plan.AnnualFee.ToString("C", CultureInfo.GetCultureInfo("en-US"))}"
                    });
                return Results.File(Pdf(lines), "application/pdf", $"{d.Id}.pdf");
            }
        });

        app.MapGet("/documents/{id}/html", (string id, Store store) =>
        {
            lock (store)
                return store.Get<Document>("documents").FirstOrDefault(d => d.Id == id && d.DocumentLocation == "HTML") is { } d
                    ? Results.Content($"<html><body><h1>{d.Name}</h1><p>{d.Location}</p></body></html>", "text/html")
                    : Results.NotFound();
        });
    }

    static string AgreementText(Member m, Plan plan, string club) =>
        $"{m.FirstName} {m.LastName} agrees to the {plan.Name} membership at {club ?? "their home club"} for " +
        $"{plan.MonthlyFee.ToString("C", CultureInfo.GetCultureInfo("en-US"))} a month and an annual fee of " +
        $"{plan.AnnualFee.ToString("C", CultureInfo.GetCultureInfo("en-US"))}.";

    /// <summary>A one-page PDF with the lines as text.</summary>
    static byte[] Pdf(IEnumerable<string> lines)
    {
        var text = new StringBuilder("BT /F1 12 Tf 72 720 Td 16 TL");
        foreach (var line in lines)
            text.Append($" ({line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")}) '");
        text.Append(" ET");
        var objects = new[]
        {
            "<< /Type /Catalog /Pages 2 0 R >>",
            "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
            $"<< /Length {Encoding.ASCII.GetByteCount(text.ToString())} >>\nstream\n{text}\nendstream",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
        };
        var pdf = new StringBuilder("%PDF-1.4\n");
        var offsets = new List<int>();
        for (var i = 0; i < objects.Length; i++)
        {
            offsets.Add(Encoding.ASCII.GetByteCount(pdf.ToString()));
            pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
        }
        var xref = Encoding.ASCII.GetByteCount(pdf.ToString());
        pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
        foreach (var offset in offsets)
            pdf.Append($"{offset:D10} 00000 n \n");
        pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.ASCII.GetBytes(pdf.ToString());
    }
}
