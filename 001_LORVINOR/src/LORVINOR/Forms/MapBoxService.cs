/*
 * Looks up places through Mapbox geocoding, by coordinates or by address text, and gets address
 * suggestions through Mapbox autofill. Each public method calls a private request method. That
 * method builds the URL and a cache key, then runs the HTTP fetch through ServiceRequest with
 * CacheFirst. Errors inside a fetch are logged and wrapped in a CachingResponse. Any exception
 * that still reaches a public method is logged, and the method returns an empty collection. The
 * country filter for geocoding comes from the current session and is resolved once.
 */
using System.Net;
using System.Runtime.CompilerServices;
using LORVINOR.Core.ServiceRequests;
using LORVINOR.DTO;
using LORVINOR.Models;
using LORVINOR.Utilities.Http;
using Newtonsoft.Json;

namespace LORVINOR.Forms;

public partial class MapBoxService : IMapboxService
{
    private const string GeocodeCachePrefix = "LORVINOR.MapBox.Gecode";
    private const string AutofillCachePrefix = "LORVINOR.MapBox.Autofill";
    private const string ExpirationTimeKey = "MapBoxData";
    private static string GeocodeBaseURL => $"{MapboxApiBaseUri}geocoding/v5/mapbox.places/";
    private static string AutofillBaseURL => $"{MapboxApiBaseUri}autofill/v1/suggest/";


    /// <summary>
    /// Computed on first use and then kept for the instance's lifetime, so a current session must
    /// exist by that time, and later session changes are not picked up.
    /// </summary>
    private readonly Lazy<string> _supportedCountriesLazy;
    private string SupportedCountries
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _supportedCountriesLazy.Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MapBoxService()
    {
        // Joins the session's country codes with commas; for example, codes DE and AT give
        // "DE,AT".
        _supportedCountriesLazy =
            new Lazy<string>(() => string.Join(",",
            BradeNor.DependencyContainer.Resolve<ISessionService>().CurrentSession.SupportedCountries.Select(s => s.CountryCode)));
    }

    // GET - https://api.mapbox.com/geocoding/v5/mapbox.places/{longitude},{latitude}.json?access_token=TOKEN
    // GET - https://api.mapbox.com/geocoding/v5/mapbox.places/{query}.json?access_token=TOKEN

    public async Task<IEnumerable<IGeoPlace>> GetPlacesByLocationAsync(double? lon, double? lat, string queryAddress)
    {
        const string funcName = nameof(GetPlacesByLocationAsync);

        try
        {
            var response = await DoLocationQueryRequestAsync(lon, lat, queryAddress);

            return response.Data;
        }
        catch (Exception ex)
        {
            AppLogger.LogFatalError(ex, Parameters.New.Add(nameof(lon), lon).Add(nameof(lat), lat).Add(nameof(queryAddress), queryAddress));
            // Any exception here turns into an empty result instead of being rethrown.
            return [];
        }
    }

    async Task<CachingResponse<List<MapboxPlace>>> DoLocationQueryRequestAsync(double? lon, double? lat, string queryAddress)
    {
        const string funcName = nameof(DoLocationQueryRequestAsync);

        // Invariant formatting keeps "." as the decimal separator, so lon 13.4 and lat 52.5 give
        // "13.4,52.5.json" in any culture. A null coordinate formats as empty text.
        var route = FormattableString.Invariant($"{GeocodeBaseURL}{lon},{lat}.json?country={SupportedCountries}&access_token={Token}");
        // A non-empty address replaces the coordinate route and is URL-encoded to become the path
        // segment.
        if (!string.IsNullOrEmpty(queryAddress))
            route = $"{GeocodeBaseURL}{WebUtility.UrlEncode(queryAddress)}.json?country={SupportedCountries}&access_token={Token}";

        // The key uses the address when it has visible text, and otherwise the two coordinates
        // joined with nothing between them. For example, 13.4 and 52.5 give the prefix followed by
        // "13.452.5".
        var cacheKey = GeocodeCachePrefix + (string.IsNullOrWhiteSpace(queryAddress)
            ? $"{lon}{lat}"
            : queryAddress);

        // The request is keyed by cacheKey, and the delegate below does the actual HTTP fetch.
        return await new ServiceRequest<CachingResponse<List<MapboxPlace>>>()
                 .CacheFirst(cacheKey)
                 .ExecuteAsync(async () =>
                 {
                     try
                     {
                         // A new HttpClient is created for each fetch and disposed when the
                         // delegate ends.
                         using var client = new HttpClient();
                         var serializer = new HttpJsonSerializer();

                         var responseMessage = await client.GetAsync(route);
                         var responseContent = await responseMessage.Content.ReadAsStringAsync();
                         AppLogger.Debug(funcName + " - Response: " + responseContent);

                         var response = await serializer.DeserializeAsync<MapboxPlaceResponse>(responseContent);

                         var mapboxPlaces = response.Features;
                         AppLogger.Debug(funcName + " - Response Places Count: " + mapboxPlaces?.Count);

                         // Features can be null, in which case the response carries a null list.
                         return new CachingResponse<List<MapboxPlace>>(mapboxPlaces);
                     }
                     catch (Exception ex)
                     {
                         AppLogger.LogFatalError(ex, Parameters.New.Add(nameof(lon), lon).Add(nameof(lat), lat).Add(nameof(queryAddress), queryAddress));
                         // Exceptions are logged and wrapped in the response rather than thrown
                         // out of the delegate.
                         return new CachingResponse<List<MapboxPlace>>(ex);
                     }
                 });
    }

    public async Task<IEnumerable<IGeoPlace>> GetPlacesByIPOrPartialAddress(double? lon, double? lat, string partialAddress, string country)
    {
        const string funcName = nameof(GetPlacesByIPOrPartialAddress);

        try
        {
            // The private method takes country before the partial address, unlike this method's
            // own parameter order.
            var response = await DoPartialAddressRequestAsync(lon, lat, country, partialAddress);

            return response.Data;

        }
        catch (Exception ex)
        {
            AppLogger.LogFatalError(ex, Parameters.New.Add(nameof(lon), lon).Add(nameof(lat), lat).Add(nameof(partialAddress), partialAddress));
            return [];
        }
    }

    async Task<CachingResponse<List<MapboxPlace>>> DoPartialAddressRequestAsync(double? lon, double? lat, string country, string partialAddress = null)
    {
        const string funcName = nameof(DoPartialAddressRequestAsync);

        // Asks only for address suggestions near lon,lat, in the given country and the default
        // language. A null partial address is sent as empty text.
        var route = FormattableString.Invariant($"{AutofillBaseURL}{WebUtility.UrlEncode(partialAddress ?? string.Empty)}?types=address&proximity={lon},{lat}&country={country}&language={AppConstants.DefaultLanguage}&session_token={MapboxSessionToken}&access_token={Token}");

        // Same key rule as geocoding but with the autofill prefix; the country is not part of the
        // key.
        var cacheKey = AutofillCachePrefix + (string.IsNullOrWhiteSpace(partialAddress)
            ? $"{lon}{lat}"
            : partialAddress);

        return await new ServiceRequest<CachingResponse<List<MapboxPlace>>>()
                 .CacheFirst(cacheKey)
                 .ExecuteAsync(async () =>
                 {
                     try
                     {
                         using var client = new HttpClient();
                         var serializer = new HttpJsonSerializer();

                         var responseMessage = await client.GetAsync(route);
                         var responseContent = await responseMessage.Content.ReadAsStringAsync();
                         AppLogger.Debug(funcName + " - Response: " + responseContent);

                         var addressCollection = await serializer.DeserializeAsync<Addresses>(responseContent);

                         AppLogger.Debug("Response Places Count: " + (addressCollection?.Address?.Count ?? 0));

                         // Each address element is cast to MapboxPlace. An element of another type
                         // throws InvalidCastException, which the catch below logs and wraps.
                         return new CachingResponse<List<MapboxPlace>>(addressCollection?.Address?.Cast<MapboxPlace>().ToList());
                     }
                     catch (Exception ex)
                     {
                         AppLogger.LogFatalError(ex, Parameters.New.Add(nameof(lon), lon).Add(nameof(lat), lat).Add(nameof(partialAddress), partialAddress));
                         return new CachingResponse<List<MapboxPlace>>(ex);
                     }
                 });
    }
}
