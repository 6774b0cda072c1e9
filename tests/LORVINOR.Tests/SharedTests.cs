/*
 * Checks shared behaviour through AppRun, with IOS_HOST_ environment settings set per run. It
 * covers a denied location permission, an older or unsupported app version, and the store check
 * after sign-in.
 */
namespace LORVINOR.Tests;

/// <summary>
/// Services the areas share: the device's permissions, the check of the app's version, the setup after sign-in.
/// </summary>
public class SharedTests
{
    [Fact]
    public void A_member_who_denied_location_is_told_so_and_can_go_to_the_settings()
    {
        using var run = new AppRun();
        // Location permission is set to denied, so Use my current location shows the permissions
        // alert.
        run.Environment["IOS_HOST_LOCATION_AUTH"] = "denied";

        var output = run.Run([.. SignInTests.SignIn, "tap Menu", "tap Find a club", "tap Use my current location", "show", "tap General go to settings", "show"]);

        // Slices from the last time the alert title was printed. The checks then see that alert
        // and what followed it: its Not now button, and the settings opened by General go to
        // settings.
        var alert = output[output.LastIndexOf("General location permissions title", StringComparison.Ordinal)..];
        Assert.Contains("General location permissions description", alert);
        Assert.Contains("[Not now]", alert);
        Assert.Contains("(system) settings opened", alert);
        Assert.Contains("== ChooseAClubPage", AppRun.LastPage(output));
    }

    [Fact]
    public void An_older_version_is_offered_the_update_on_sign_in_and_one_no_longer_supported_quits()
    {
        using var run = new AppRun();
        // Version 0.9.0 is offered the update, and Update opens the store page.
        run.Environment["IOS_HOST_APP_VERSION"] = "0.9.0";

        var output = run.Run([.. SignInTests.SignIn, "tap Update"]);

        Assert.Contains("A new version of the app is out", output);
        Assert.Contains("(system) open https://apps.apple.com/app/id1000000000", output);

        using var unsupported = new AppRun();
        // Version 0.4.0 gets the unsupported message and Cancel quits the app. No nothing-to-tap
        // report for Menu may appear.
        unsupported.Environment["IOS_HOST_APP_VERSION"] = "0.4.0";
        output = unsupported.Run([.. SignInTests.SignIn, "tap Cancel", "tap Menu"]);

        Assert.Contains("This version of the app is no longer supported", output);
        Assert.Contains("(system) app quit", output);
        Assert.DoesNotContain("? nothing to tap: Menu", output);
    }

    [Fact]
    public void An_update_offer_declined_is_not_offered_again_on_signing_out()
    {
        using var run = new AppRun();
        run.Environment["IOS_HOST_APP_VERSION"] = "0.9.0";

        // After Cancel declines the offer, logging out lands on the walkthrough rather than on the
        // offer again.
        var output = run.Run([.. SignInTests.SignIn, "tap Cancel", .. SignInTests.LogOut, "show"]);

        Assert.StartsWith("\n== DXAppWalkthroughPage", AppRun.LastPage(output));
    }

    [Fact]
    public void After_sign_in_the_app_asks_the_store_for_a_purchase_to_complete_which_it_has_not_paid()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "show"]));

        Assert.StartsWith("\n== HomePage", page);
        // The log shows the store being asked to restore purchases after sign-in and finding none
        // paid to complete.
        Assert.Contains("Restoring purchases from CheckPurchaseResult", run.Log);
        Assert.Contains("The store has no paid purchase to complete", run.Log);
    }
}
