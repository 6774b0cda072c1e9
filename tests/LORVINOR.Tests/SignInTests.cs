/*
 * Supplies the step lists other tests reuse (SignInAs, SignIn and LogOut) and checks sign-in, a
 * wrong password and signing out.
 */
namespace LORVINOR.Tests;

/// <summary>
/// Signing in and out from the program's start, against the backend stand-in's seeded members.
/// </summary>
public class SignInTests
{
    /// <summary>
    /// The first Log in opens the sign-in form from the first page; the second submits the typed
    /// email and password.
    /// </summary>
    internal static string[] SignInAs(string email, string password) => ["tap Log in", $"type Email {email}", $"type Password {password}", "tap Log in"];

    /// <summary>
    /// The seeded member that most tests sign in as.
    /// </summary>
    internal static readonly string[] SignIn = SignInAs("alex.morgan@example.com", "Summer2024");

    /// <summary>Logging out from the home page: the side menu's Log out, confirmed.</summary>
    internal static readonly string[] LogOut = ["tap Menu", "tap Log out", "tap General ok"];

    [Fact]
    public void A_seeded_member_signs_in_to_their_home()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run([.. SignIn, "show"]));

        Assert.Contains("== HomePage", page);
        Assert.Contains("Chelsea", page);
    }

    [Fact]
    public void A_wrong_password_shows_the_error_and_stays_on_sign_in()
    {
        using var run = new AppRun();

        // Winter2024 is not this member's password, so the form stays open with its error.
        var page = AppRun.LastPage(run.Run("tap Log in", "type Email alex.morgan@example.com", "type Password Winter2024", "tap Log in", "show"));

        Assert.Contains("== FormsLogin", page);
        Assert.Contains("The email or password is incorrect.", page);
    }

    [Fact]
    public void Signing_out_shows_the_first_page_and_the_next_start_is_signed_out()
    {
        using var run = new AppRun();
        run.Run(SignIn);

        var signedOut = AppRun.LastPage(run.Run(LogOut));
        // Run with no steps is a new start. The walkthrough must be its first page, and the home
        // page must not appear.
        var nextStart = run.Run();

        Assert.Contains("== DXAppWalkthroughPage", signedOut);
        Assert.StartsWith("== DXAppWalkthroughPage", nextStart.TrimStart());
        Assert.DoesNotContain("HomePage", nextStart);
    }
}
