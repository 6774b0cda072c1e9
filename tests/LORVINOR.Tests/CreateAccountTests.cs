/*
 * Creates an account through the app's sign-up pages. It then reads the backend's outbox over HTTP
 * and follows the emailed link, signing in both before and after verification.
 */
using System.Net.Http.Json;
using System.Text.Json;

namespace LORVINOR.Tests;

/// <summary>
/// Creating an app account from the sign-in page: personal details, email, password, then the emailed
/// verification link, against the backend stand-in.
/// </summary>
public class CreateAccountTests
{
    /// <summary>
    /// Personal details and country, which bring the flow to the email page.
    /// </summary>
    static readonly string[] ToEmailStep =
        ["tap Log in", "tap Create an account", "type FirstName Robin", "type LastName Lee", "tap Select a country", "tap Canada", "tap Confirm", "tap Next"];

    /// <summary>
    /// Signs in with the account being created and prints the page reached.
    /// </summary>
    static readonly string[] SignIn = [.. SignInTests.SignInAs("robin.lee@example.com", "Strong2025"), "show"];

    [Fact]
    public async Task A_new_account_signs_in_once_its_email_is_verified()
    {
        using var run = new AppRun();

        var created = AppRun.LastPage(run.Run([.. ToEmailStep, "type Email robin.lee@example.com", "tap Continue",
            "type Password Strong2025", "type Enter Strong2025", "tap Continue"]));
        // Signing in before the link is followed must be refused with the verification message.
        var unverified = AppRun.LastPage(run.Run(SignIn));
        // The outbox answers with a JSON array for the address. The link of its first mail is
        // requested to verify the account.
        var mail = await run.Http.GetFromJsonAsync<JsonElement>("outbox?to=robin.lee@example.com");
        (await run.Http.GetAsync(mail[0].GetProperty("link").GetString())).EnsureSuccessStatusCode();
        var verified = AppRun.LastPage(run.Run(SignIn));

        Assert.Contains("== DXVerifyEmailPage", created);
        Assert.Contains("Link has been sent to robin.lee@example.com", created);
        Assert.Contains("Verify your email address before you sign in.", unverified);
        Assert.Contains("== HomePage", verified);
    }

    [Fact]
    public void An_empty_or_malformed_email_is_refused_on_its_page()
    {
        using var run = new AppRun();

        // Continue is tapped once with no email and once with an address lacking a domain, each
        // result printed.
        var output = run.Run([.. ToEmailStep, "tap Continue", "show", "type Email robin.lee", "tap Continue", "show"]);

        // Cut off before the last email page print, so LastPage of this part is the empty-email
        // print.
        var empty = output[..output.LastIndexOf("== DXAddEmailPage", StringComparison.Ordinal)];
        Assert.Contains("Required field email", AppRun.LastPage(empty));
        Assert.Contains("Enter valid email", AppRun.LastPage(output));
        Assert.Contains("== DXAddEmailPage", AppRun.LastPage(output));
    }
}
