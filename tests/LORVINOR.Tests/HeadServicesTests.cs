/*
 * Sets what the iOS host reports through environment entries: an unreachable place-search address,
 * a remote configuration JSON and a device location. It then reads back the run's log or the
 * Keychain.json file in its data folder.
 */
using System.Text.Json;
using LORVINOR.Core;

namespace LORVINOR.Tests;

/// <summary>
/// The iOS head's services as the app reaches them: crash reporting, the remote configuration and the
/// member's country found from the location.
/// </summary>
public class HeadServicesTests
{
    [Fact]
    public void Crash_reports_name_the_signed_in_member_and_a_failed_place_search_records_its_error_and_search_as_keys()
    {
        using var run = new AppRun();
        // Port 1 on the loopback address is unreachable here, so the place search fails with the
        // HttpRequestException checked below.
        run.Environment["LORVINOR_MapboxApiBaseUri"] = "http://127.0.0.1:1/";

        run.Run([.. SignInTests.SignIn, "tap Menu", "tap Find a club", "type Search Anchorage", "tap Search"]);

        Assert.Contains("Crashlytics: user id m1", run.Log);
        // Takes the log from the first custom-keys entry to the end of that line, so both key
        // checks read that one entry.
        var keys = run.Log[run.Log.IndexOf("Crashlytics: custom keys", StringComparison.Ordinal)..].Split('\n')[0];
        Assert.Contains("HttpRequestException", keys);
        Assert.Contains("\"queryAddress\":\"Anchorage\"", keys);
    }

    [Fact]
    public void Perks_that_the_remote_configuration_turns_off_leave_the_home_without_My_perks()
    {
        using var run = new AppRun();
        run.Environment["FIREBASE_REMOTE_CONFIG"] = """{"NewBenefitsTab:PerksEnabled":"false"}""";

        var home = AppRun.LastPage(run.Run(SignInTests.SignIn));

        Assert.Contains("Welcome back", home);
        Assert.DoesNotContain("[My perks]", home);
    }

    [Fact]
    public void At_start_the_country_where_the_device_is_becomes_the_apps_country_code_kept_encoded()
    {
        using var run = new AppRun();
        run.Environment["IOS_HOST_LOCATION"] = "43.65,-79.38";
        run.Environment["IOS_HOST_LOCATION_AUTH"] = "authorized";

        run.Run("show");

        // Keychain.json is read as a flat map of string to string.
        var keychain = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path.Combine(run.DataFolder, "Keychain.json")))!;
        // The stored value is not the plain code, but SupportedCountry.GetDecryptedCountryCode
        // turns it back into "CA".
        Assert.NotEqual("CA", keychain["app_country_code"]);
        Assert.Equal("CA", SupportedCountry.GetDecryptedCountryCode(keychain["app_country_code"]));

        // Without the location, the carrier's country (or the default one) is kept.
        using var denied = new AppRun();
        denied.Environment["IOS_HOST_LOCATION_AUTH"] = "denied";
        denied.Run("show");
        // With the location denied, only the key's presence is checked.
        Assert.Contains("app_country_code", File.ReadAllText(Path.Combine(denied.DataFolder, "Keychain.json")));
    }
}
