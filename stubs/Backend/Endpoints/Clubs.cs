// Part of the backend stand-in: the clubs. Finding clubs by text or position (ordered by distance),
// a club's details (address, hours, holiday hours, amenities, crowd history, announcements), its
// membership plans, the member's home club and favourite clubs. Also answers the geocoding web API
// that the app's map service calls (places by name, postal code or position).
using System.Globalization;
using System.Text.Json.Serialization;

namespace Backend.Endpoints;

public partial class Club
{
    public string Slug { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public string Status { get; set; }
    public bool IsBlackCardClub { get; set; }
    public ClubAddress Address { get; set; }
    public string Phone { get; set; }
    public List<DayHours> Hours { get; set; } = [];
    public List<Holiday> Holidays { get; set; } = [];
    public List<string> Amenities { get; set; } = [];
    public List<Announcement> Announcements { get; set; } = [];
    public Dictionary<string, int[]> Crowd { get; set; } = [];
}

public record ClubAddress(string Line1, string City, string StateCode, string PostalCode, string CountryCode);

public record DayHours(string Day, string Open, string Close, bool Closed);

public record Holiday(string Name, List<HolidayDate> Dates);

public record HolidayDate(string Date, string Status, string Open, string Close);

public record Announcement(string Type, string Text);

public record ClubPlan(string Id, string Name, string DigitalExperience, decimal MonthlyFee, decimal StartupFee, decimal AnnualFee,
    string Commitment, List<string> Amenities, bool BlackCardClubsOnly, List<PlanBenefit> Benefits, string PromoCode);

public record PlanBenefit(string Id, string Code, string Name, int Sort);

public class FavoriteClubs
{
    public string Id { get; set; }
    public List<string> ClubIds { get; set; } = [];
}

public record Place(string Id, string Name, string Region, string Country, List<string> PostalCodes, double Latitude, double Longitude);

public record Feature(string Id, string Type, string Text, [property: JsonPropertyName("place_name")] string PlaceName, double[] Center, List<FeatureContext> Context);

/// <summary>A place around a geocoded one: its country ("country.ID", with its code in lower case).</summary>
public record FeatureContext(string Id, [property: JsonPropertyName("short_code")] string ShortCode);

public record HomeClubRequest(string ClubId);

public record FavoriteClubRequest(string ClubId);

public record PreRegistration(string ClubId, string FirstName, string LastName, string Email);

public class Clubs : IEndpoints
{
    /// <summary>How far from the searched position a club is still found.</summary>
    const double SearchRadiusMeters = 80_000;
    const int PageSize = 10;

    /// <summary>Great-circle distance in meters.</summary>
    static double Distance(double lat1, double lon1, double lat2, double lon2)
    {
        const double R = 6_371_000;
        double Rad(double d) => d * Math.PI / 180;
        var a = Math.Pow(Math.Sin(Rad(lat2 - lat1) / 2), 2)
              + Math.Cos(Rad(lat1)) * Math.Cos(Rad(lat2)) * Math.Pow(Math.Sin(Rad(lon2 - lon1) / 2), 2);
        return 2 * R * Math.Asin(Math.Sqrt(a));
    }

    static bool Matches(string value, string query) => value?.Contains(query, StringComparison.OrdinalIgnoreCase) == true;

    /// <summary>Places whose name, region or postal code start with the text, best matches first.</summary>
    static IEnumerable<Place> FindPlaces(Store store, string text, string[] countries) =>
        store.Get<Place>("places")
            .Where(p => countries.Length == 0 || countries.Contains(p.Country, StringComparer.OrdinalIgnoreCase))
            .Where(p => p.Name.StartsWith(text, StringComparison.OrdinalIgnoreCase)
                     || $"{p.Name}, {p.Region}".StartsWith(text, StringComparison.OrdinalIgnoreCase)
                     || p.PostalCodes.Any(c => c.StartsWith(text, StringComparison.OrdinalIgnoreCase)))
            .OrderBy(p => p.Name.Equals(text, StringComparison.OrdinalIgnoreCase) ? 0 : 1).ThenBy(p => p.Name);

    static object BaseView(Club c, double? distance) => new
    {
        c.Id, c.Name, c.Slug, c.Latitude, c.Longitude, c.Status, c.Address, c.Phone, c.IsBlackCardClub,
        DistanceInMeters = distance,
        Announcement = c.Announcements.FirstOrDefault()?.Text,
    };

    static object ExtendedView(Club c)
    {
        var open = c.Hours.Where(h => !h.Closed && h.Open is not null).ToList();
        return new
        {
            c.Id, c.Name, c.Slug, c.Latitude, c.Longitude, c.Address, c.Phone, c.IsBlackCardClub,
            Hours = new { WorkingHours = c.Hours },
            HolidayHours = c.Holidays,
            c.Amenities,
            c.Announcements,
            OperationsInformation = new { c.Status, ClubOccupancy = new { CrowdHistoryLevel = c.Occupancy } },
            CrowdMeter = new { CrowdHistory = c.Crowd.Select(day => new
            {
                Data = new
                {
                    Club = new[]
                    {
                        new
                        {
                            StudyDayOfWeek = day.Key,
                            TimeRange = new { StartTime = open.Count == 0 ? 0 : open.Min(h => int.Parse(h.Open[..2])), EndTime = open.Count == 0 ? 23 : open.Max(h => Math.Min(23, int.Parse(h.Close[..2]))) },
                            ClubStatus = new { c.Status },
                            // The day's levels spread over its 24 hours; a busy hour carries a code.
                            HourlyResults = Enumerable.Range(0, 24).Select(hour => new
                            {
                                HourBegin = $"2000-01-01T{hour:00}:00:00",
                                Code = day.Value[hour * day.Value.Length / 24] >= 50 ? "BUSY" : null
                            })
                        }
                    }
                }
            }) }
        };
    }

    static List<Club> HomeClubs(Store store, Member m) =>
        store.Get<Membership>("memberships").Where(s => s.MemberId == m.Id)
            .Select(s => store.Get<Club>("clubs").FirstOrDefault(c => c.Id == s.HomeClubId)).Where(c => c is not null).ToList();

    public void Map(WebApplication app)
    {
        // Clubs near the searched position (given, or the place the text names), nearest first;
        // without a position, clubs whose name or address holds the text.
        app.MapGet("/clubs", (string query, double? latitude, double? longitude, int? offset, Store store) =>
        {
            lock (store)
            {
                var clubs = store.Get<Club>("clubs");
                if (latitude is null && !string.IsNullOrWhiteSpace(query) && FindPlaces(store, query.Trim(), []).FirstOrDefault() is { } place)
                    (latitude, longitude) = (place.Latitude, place.Longitude);
                IEnumerable<(Club Club, double? Distance)> found = latitude is double lat && longitude is double lon
                    ? clubs.Select(c => (c, (double?)Distance(lat, lon, c.Latitude, c.Longitude)))
                           .Where(x => x.Item2 <= SearchRadiusMeters).OrderBy(x => x.Item2)
                    : string.IsNullOrWhiteSpace(query) ? []
                    : clubs.Where(c => Matches(c.Name, query) || Matches(c.Address?.City, query) || Matches(c.Address?.PostalCode, query))
                           .Select(c => (c, (double?)null));
                var list = found.ToList();
                var skip = offset ?? 0;
                return Results.Ok(new
                {
                    Clubs = list.Skip(skip).Take(PageSize).Select(x => BaseView(x.Club, x.Distance)),
                    HasMore = list.Count > skip + PageSize
                });
            }
        });

        app.MapGet("/clubs/{id}", (string id, Store store) =>
        {
            lock (store)
                return store.Get<Club>("clubs").FirstOrDefault(c => c.Id == id) is { } club ? Results.Ok(ExtendedView(club)) : Results.NotFound();
        });

        // The plans a club sells: Black Card plans only where the club is a Black Card club.
        // With a promo code, only the plans sold under that code.
        app.MapGet("/clubs/{id}/plans", (string id, Store store, string promoCode = null) =>
        {
            lock (store)
            {
                if (store.Get<Club>("clubs").FirstOrDefault(c => c.Id == id) is not { } club)
                    return Results.NotFound();
                return Results.Ok(store.Get<ClubPlan>("clubPlans")
                    .Where(p => (!p.BlackCardClubsOnly || club.IsBlackCardClub) && string.Equals(p.PromoCode, string.IsNullOrEmpty(promoCode) ? null : promoCode, StringComparison.OrdinalIgnoreCase))
                    .Select(p => new
                    {
                        p.Id, OfferName = p.Name, Class = p.Name, DigitalExperience = p.DigitalExperience, p.MonthlyFee, p.StartupFee, p.AnnualFee, p.Commitment,
                        p.Amenities, p.BlackCardClubsOnly, Benefits = p.Benefits ?? [], JoinUrl = $"join?club={club.Id}&plan={p.Id}"
                    }));
            }
        });

        app.MapGet("/members/me/home-club", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
                return HomeClubs(store, m).FirstOrDefault() is { } club ? Results.Ok(ExtendedView(club)) : Results.NotFound();
        });

        // A visitor pre-registers at a club before it opens, once per email.
        app.MapPost("/clubs/{id}/pre-registrations", (string id, PreRegistration r, Store store) =>
        {
            lock (store)
            {
                if (store.Get<Club>("clubs").FirstOrDefault(c => c.Id == id) is not { } club)
                    return Results.NotFound();
                if (club.Status != "PreOpen")
                    return Results.Conflict(new { message = "This club is open already: join it instead." });
                var registrations = store.Get<PreRegistration>("preRegistrations");
                if (registrations.Any(p => p.ClubId == id && string.Equals(p.Email, r.Email, StringComparison.OrdinalIgnoreCase)))
                    return Results.Conflict(new { message = "This email is pre-registered at the club already." });
                registrations.Add(r with { ClubId = id });
                return Results.NoContent();
            }
        });

        // Choosing a club makes it the home club of the member's memberships.
        app.MapPut("/members/me/home-club", (HomeClubRequest r, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                if (store.Get<Club>("clubs").FirstOrDefault(c => c.Id == r.ClubId) is not { } club)
                    return Results.NotFound();
                var memberships = store.Get<Membership>("memberships").Where(s => s.MemberId == m.Id).ToList();
                if (memberships.Count == 0)
                    return Results.Json(new { message = "Link a gym membership before you choose a home club." }, statusCode: 409);
                memberships.ForEach(s => s.HomeClubId = club.Id);
                return Results.Ok(ExtendedView(club));
            }
        });

        app.MapGet("/members/me/favorite-clubs", (int? page, int? limit, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var ids = store.Get<FavoriteClubs>("favoriteClubs").FirstOrDefault(f => f.Id == m.Id)?.ClubIds ?? [];
                var clubs = ids.Select(id => store.Get<Club>("clubs").FirstOrDefault(c => c.Id == id)).Where(c => c is not null).ToList();
                int number = page ?? 1, size = limit ?? PageSize;
                return Results.Ok(new
                {
                    FavoriteClubs = clubs.Skip((number - 1) * size).Take(size).Select(c => new
                    {
                        c.Id, c.Name, c.Slug, c.Address, c.Phone, Occupancy = new { CrowdHistoryLevel = c.Occupancy }
                    }),
                    PageInfo = new { Page = number, HasNext = clubs.Count > number * size }
                });
            }
        });

        app.MapPost("/members/me/favorite-clubs", (FavoriteClubRequest r, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                if (store.Get<Club>("clubs").All(c => c.Id != r.ClubId))
                    return Results.NotFound();
                var favorites = store.Get<FavoriteClubs>("favoriteClubs");
                var own = favorites.FirstOrDefault(f => f.Id == m.Id);
                if (own is null)
                    favorites.Add(own = new FavoriteClubs { Id = m.Id });
                if (!own.ClubIds.Contains(r.ClubId))
                    own.ClubIds.Add(r.ClubId);
                return Results.NoContent();
            }
        });

        app.MapDelete("/members/me/favorite-clubs/{clubId}", (string clubId, HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } m)
                return Results.Unauthorized();
            lock (store)
            {
                var own = store.Get<FavoriteClubs>("favoriteClubs").FirstOrDefault(f => f.Id == m.Id);
                return own?.ClubIds.Remove(clubId) == true ? Results.NoContent() : Results.NotFound();
            }
        });

        // The geocoding web API: "{text}.json" finds places by name or postal code, "{lon},{lat}.json"
        // the place nearest to a position. Answers GeoJSON features with their centre as [lon, lat] and
        // their country in their context.
        app.MapGet("/geocoding/v5/mapbox.places/{search}", (string search, string country, Store store) =>
        {
            // The stub reads no access_token, so it answers every request whatever token it
            // carries or lacks, unlike the Mapbox geocoding API, which refuses a request without a
            // valid access token.
            var text = Uri.UnescapeDataString(search.EndsWith(".json") ? search[..^5] : search).Trim();
            var countries = string.IsNullOrEmpty(country) ? [] : country.Split(',', StringSplitOptions.RemoveEmptyEntries);
            lock (store)
            {
                var parts = text.Split(',');
                // A "lon,lat" search gives only the one place nearest the position here, however
                // far off it is, whereas Mapbox reverse geocoding by default answers one feature
                // for each place type that contains the position.
                IEnumerable<Place> places = parts.Length == 2
                    && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lon)
                    && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
                    ? store.Get<Place>("places").OrderBy(p => Distance(lat, lon, p.Latitude, p.Longitude)).Take(1)
                    : FindPlaces(store, text, countries).Take(5);
                // The collection here carries only its type and features, unlike Mapbox, whose
                // answer also holds the query and an attribution. Each feature also lacks
                // place_type, relevance and properties, its place_name stops at the region without
                // the country name, and its context lists only the country, where Mapbox also
                // lists the region and other enclosing places.
                return Results.Ok(new
                {
                    Type = "FeatureCollection",
                    Features = places.Select(p => new Feature(p.Id, "Feature", p.Name, $"{p.Name}, {p.Region}", [p.Longitude, p.Latitude],
                        [new FeatureContext($"country.{p.Country}", p.Country.ToLowerInvariant())]))
                });
            }
        });
    }
}
