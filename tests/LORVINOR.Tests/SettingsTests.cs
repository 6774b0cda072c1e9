/*
 * Checks the settings page through AppRun. It covers the lab data switch, which is still on at the
 * next start; the settings a visitor gets after Explore the app; and the HealthKit switch, which
 * turns on only after the health access screen's ShowPermissions and goes off again when tapped.
 */
namespace LORVINOR.Tests;

/// <summary>
/// The app's settings from the side menu: the member's lab data sharing switch, kept on the device; health data
/// turned on through the health access screen; a visitor's settings.
/// </summary>
public class SettingsTests
{

    [Fact]
    public void The_lab_data_sharing_a_member_turns_on_is_still_on_at_the_next_start()
    {
        using var run = new AppRun();

        // The output holds the page from before the switch is tapped, so the first assertion sees
        // it off.
        var output = run.Run([.. SignInTests.SignIn, "tap Menu", "tap App settings", "tap ShareLabData", "show"]);
        var nextStart = AppRun.LastPage(run.Run("tap Menu", "tap App settings"));

        Assert.Contains("== DXSettingsPage: App settings\nLanguage\nEnglish\nShare my lab data\n(ShareLabData: off)\nYour lab data is not shared", output);
        Assert.Contains("(ShareLabData: on)\nYour lab data is shared", AppRun.LastPage(output));
        Assert.Contains("(ShareLabData: on)\nYour lab data is shared", nextStart);
    }

    [Fact]
    public void A_visitor_has_no_lab_data_to_share()
    {
        using var run = new AppRun();

        // A visitor's page ends after the language row, with no lab data switch.
        var page = AppRun.LastPage(run.Run("tap Explore the app", "tap Menu", "tap App settings"));

        Assert.Contains("== DXSettingsPage: App settings\nLanguage\nEnglish\n--", page);
    }

    [Fact]
    public void Turning_health_data_on_asks_on_the_health_access_screen_and_the_switch_shows_it_on_till_the_next_start()
    {
        using var run = new AppRun();

        // The first HealthKit tap opens the access screen, and back leaves it without connecting.
        // The second tap reaches the screen again, and ShowPermissions connects.
        var output = run.Run([.. SignInTests.SignIn, "tap Menu", "tap App settings", "tap HealthKit", "back", "show", "tap HealthKit", "tap ShowPermissions", "show"]);
        var nextStart = AppRun.LastPage(run.Run("tap Menu", "tap App settings", "show"));
        // Tapping the switch while it is on turns it off. Two backs then lead to My journey, whose
        // fitness profile again offers to connect.
        var turnedOff = AppRun.LastPage(run.Run("tap Menu", "tap App settings", "tap HealthKit", "back", "back", "tap My journey", "show"));
        var startAfterOff = AppRun.LastPage(run.Run("tap Menu", "tap App settings", "show"));

        Assert.Contains("== DXAppleHealthAccessPage: Connect apple health\nConnect apple health description\n[Connect apple health]", output);
        // Cuts the output from the first settings page after the access screen, and the next line
        // cuts it at the following page. The off state checked is therefore the one seen after
        // backing out.
        var notConnected = output[output.IndexOf("== DXSettingsPage", output.IndexOf("== DXAppleHealthAccessPage", StringComparison.Ordinal), StringComparison.Ordinal)..];
        Assert.Contains("HealthKit\n(HealthKit: off)", notConnected[..notConnected.IndexOf("\n== ", StringComparison.Ordinal)]);
        Assert.Contains("== DXSettingsPage: App settings", AppRun.LastPage(output));
        Assert.Contains("HealthKit\n(HealthKit: on)", AppRun.LastPage(output));
        Assert.Contains("HealthKit\n(HealthKit: on)", nextStart);
        Assert.Contains("Fitness profile\n[Connect apple health]", turnedOff);
        Assert.Contains("HealthKit\n(HealthKit: off)", startAfterOff);
    }
}
