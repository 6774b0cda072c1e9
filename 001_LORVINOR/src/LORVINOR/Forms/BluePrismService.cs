using System.Globalization;
using LORVINOR.Core;
using LORVINOR.Models;
using LORVINOR.Models.DTO.GALDALIN.MobileService;
using Realms;

namespace LORVINOR.Forms;

/// <summary>
/// The member's check-in and visit history, kept in the app's realm as the backend answers it.
/// </summary>
public static class BluePrismService
{
    /// <summary>
    /// The member's check-ins of the month the span ends in, kept in the realm as their club's history: the one kept
    /// where the request lets the cache answer, else read anew from the backend.
    /// </summary>
    public static async Task<CheckInHistoryResponse> GetCheckInHistory(GetCheckInHistoryRequest request, GetMemberRequestOptions options)
    {
        var realm = RealmDataService.Realm;
        var clubId = request.ClubId.Id?.ToLower();
        var history = request.CachingStrategy == CachingStrategy.UseCache ? realm.Find<CheckInsHistory>(clubId) : null;
        if (history is null && options == GetMemberRequestOptions.FromCacheAndServer)
        {
            var to = request.MembershipInfo.ToDate;
            var response = await BradeNor.DependencyContainer.Resolve<IPFX>().GetCheckInsHistory(to.Year, to.Month);
            history = response.Response ?? new CheckInsHistory { Year = to.Year, Month = to.Month };
            history.ClubId = clubId;
            realm.Write(() => realm.Add(history, update: true));
        }
        return new(history ?? realm.Find<CheckInsHistory>(clubId));
    }

    /// <summary>
    /// The member's visits to the club in the span that the realm keeps, oldest first, one page of them.
    /// </summary>
    public static Task<List<BffBaseHistory>> GetActivityHistoryAsc(GetActivityHistoryAscRequest request, GetMemberRequestOptions options)
    {
        var info = request.MembershipInfo;
        var visits = RealmDataService.Realm.All<BffBaseHistory>().ToList()
            .Where(v => v.ClubId == request.ClubId.Id && v.MembershipId == request.MembershipDetails.MembershipId)
            .Select(v => (Visit: v, Date: DateTime.Parse(v.CheckInDate, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToLocalTime()))
            .Where(v => v.Date >= info.FromDate && v.Date <= info.ToDate)
            .OrderBy(v => v.Date)
            .Skip((info.Page - 1) * info.PageSize).Take(info.PageSize)
            .Select(v => v.Visit).ToList();
        return Task.FromResult(visits);
    }

    /// <summary>
    /// The time as the history keeps it: in UTC, round-trip.
    /// </summary>
    public static string ToHotCookie(this DateTime time) => time.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture);
}

/// <summary>
/// The app's realm, where it keeps what it read.
/// </summary>
public static class RealmDataService
{
    public static Realm Realm => BradeNor.DependencyContainer.Resolve<IRealmService>().Realm;
}

/// <summary>
/// What the member's home tiles show, from the app's realm.
/// </summary>
public static class TileHelpers
{
    public static Realm Realm => RealmDataService.Realm;

    /// <summary>
    /// Hands the tiles the member's visits as the realm keeps them, in the app's data folder, and logs how many.
    /// </summary>
    public static async Task UploadAppDataAsync()
    {
        var visits = Realm.All<BffBaseHistory>().ToList();
        await File.WriteAllTextAsync(Path.Combine(FileSystem.AppDataDirectory, "tiles.json"), Newtonsoft.Json.JsonConvert.SerializeObject(visits));
        Serilog.Log.Information("Tiles data uploaded: {Count} visits", visits.Count);
    }
}

/// <summary>
/// The language and country a member's country code gives.
/// </summary>
public static class CountryLanguageHelper
{
    static readonly Dictionary<string, string> Languages = new(StringComparer.OrdinalIgnoreCase) { ["MX"] = "es", ["PA"] = "es" };

    /// <summary>
    /// The culture name of the country's language, as "en-US"; English where the country speaks no other.
    /// </summary>
    public static string GetLanguageAndCountryCode(string countryCode) =>
        string.IsNullOrEmpty(countryCode) ? "en-US" : $"{Languages.GetValueOrDefault(countryCode, "en")}-{countryCode.ToUpperInvariant()}";
}
