/*
 * Links a membership through the app's menu, first with a zip code that does not match and then
 * with one that does. It then confirms the link through the backend's sign-in response.
 */
using System.Net.Http.Json;
using System.Text.Json;

namespace LORVINOR.Tests;

/// <summary>
/// Linking a gym membership to the app account from the side menu of the member's home, against the backend stand-in.
/// </summary>
public class LinkMembershipTests
{
    [Fact]
    public async Task A_membership_links_with_its_barcode_and_zip_code_and_not_with_another_zip_code_and_the_home_shows_it()
    {
        using var run = new AppRun();
        // These four commands link using the barcode and the zip code given.
        string[] link(string zipCode) => ["tap Continue", "type Barcode 1000003", $"type ZipCode {zipCode}", "tap Confirm"];

        var output = run.Run([.. SignInTests.SignInAs("sam.taylor@example.com", "Cardio123"),
            "tap Menu", "tap Link your gym membership", .. link("10001"), "tap OK", .. link("m5v 2t6"), "tap Explore the app"]);
        // Signing in over HTTP reads the member as the backend now stores them; memberships[0]
        // holds the linked barcode.
        var signIn = await run.Http.PostAsJsonAsync("auth/login", new { email = "sam.taylor@example.com", password = "Cardio123" });
        var member = await signIn.Content.ReadFromJsonAsync<JsonElement>();

        Assert.Contains("== DXPopupPage: Unable to link membership", output);
        Assert.Contains("Your membership is linked", output);
        Assert.Contains("== HomePage", AppRun.LastPage(output));
        Assert.Contains("Club capacity\nToronto Downtown", AppRun.LastPage(output));
        Assert.Equal("1000003", member.GetProperty("member").GetProperty("memberships")[0].GetProperty("barcode").GetString());
    }
}
