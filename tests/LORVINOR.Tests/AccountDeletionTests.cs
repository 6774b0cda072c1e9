/*
 * Scripts a session that signs in and deletes the account, first with a mistyped email, then
 * checks that signing in again on the same AppRun fails.
 */
namespace LORVINOR.Tests;

/// <summary>
/// Deleting the app account from the signed-in app, against the backend stand-in.
/// </summary>
public class AccountDeletionTests
{
    [Fact]
    public void A_deleted_account_is_signed_out_and_can_no_longer_sign_in()
    {
        using var run = new AppRun();
        string[] signIn = [.. SignInTests.SignInAs("jamie.chen@example.com", "Lift4Life"), "show"];

        var output = run.Run([.. signIn, "tap Menu", "tap Delete app account", "tap Continue",
            "type Email jamie@example.com", "tap Delete", "show",
            "type Email jamie.chen@example.com", "tap Delete", "tap Delete", "tap OK"]);
        var signInAgain = AppRun.LastPage(run.Run(signIn));

        // The text before the first popup dump ends with the "show" after the wrong email, so its
        // last page must carry the mismatch error.
        var otherEmail = output[..output.IndexOf("== DXPopupPage", StringComparison.Ordinal)];
        Assert.Contains("Account deletion confirm email error", AppRun.LastPage(otherEmail));
        Assert.Contains("== DXAppWalkthroughPage", AppRun.LastPage(output));
        Assert.Contains("== FormsLogin", signInAgain);
        Assert.Contains("The email or password is incorrect.", signInAgain);
    }
}
