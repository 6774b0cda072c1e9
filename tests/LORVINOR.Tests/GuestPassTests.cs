/*
 * Signs in as the Black Card account and walks the guest flow by taps. It checks the guest list,
 * the guest's own keytag after signing in as the guest on the same AppRun, and the mail produced
 * by the member's confirmation, read over run.Http. The invitation link test checks which guest
 * pages the link and its button open.
 */
namespace LORVINOR.Tests;

/// <summary>
/// A Black Card member's guests, from the benefits of their home, against the backend stand-in's seeded guest passes;
/// their guest passes on the guest pass page, which a guest invitation link opens.
/// </summary>
public class GuestPassTests
{

    [Fact]
    public void A_black_card_member_unlocks_their_guests_pass_and_the_guests_keytag_shows()
    {
        using var run = new AppRun();

        var list = run.Run([.. SignInTests.SignInAs("jamie.chen@example.com", "Lift4Life"), "tap Invite guest", "tap Riley Park", "tap Show guest barcode", "tap Unlock guest pass", "show"]);
        // LogOut first, so the guest signs in on the same AppRun and sees the state the member
        // just changed.
        var guest = AppRun.LastPage(run.Run([.. SignInTests.LogOut, .. SignInTests.SignInAs("riley.park@example.com", "Guest2024"), "tap View my keytag"]));

        // The last page's text is cut from the unlocked guest's name to the next guest's name, so
        // the "locked" check covers only that guest's entry.
        var riley = AppRun.LastPage(list)[AppRun.LastPage(list).IndexOf("Riley Park")..AppRun.LastPage(list).IndexOf("Casey Reed")];
        Assert.DoesNotContain("Guest pass locked", riley);
        Assert.Contains("[Invite guest]\n4\n", list);
        Assert.Contains("G200 0001", guest);
        Assert.DoesNotContain("Your keytag is locked", guest);
    }

    [Fact]
    public void A_guest_who_has_not_accepted_is_emailed_how_to_once_the_member_confirms()
    {
        using var run = new AppRun();

        run.Run([.. SignInTests.SignInAs("jamie.chen@example.com", "Lift4Life"), "tap Invite guest", "tap Casey Reed", "tap Yes"]);

        // .Result blocks until the outbox request completes.
        var mail = run.Http.GetStringAsync("outbox?to=casey.reed@example.com").Result;
        Assert.Contains("Accept your guest pass", mail);
        Assert.Contains("/guest-passes/G2000002/accept", mail);
    }

    [Fact]
    public void A_guest_invitation_link_shows_a_black_card_member_their_guest_passes_and_inviting_opens_their_guests()
    {
        using var run = new AppRun();
        run.Run(SignInTests.SignInAs("jamie.chen@example.com", "Lift4Life"));
        // Set after sign-in, so the longer wait applies only to the link run below.
        run.Environment["IOS_HOST_QUIET_MS"] = "2000";

        var output = run.Run("open https://app.example.com/black-card-guest-invitation", "show", "tap Invite a new guest");

        Assert.Contains("== DXGuestPassPage", output);
        Assert.Contains("Black card guest pass title\n2 of 4 guest passes used", output);
        Assert.Contains("== DXBlackCardGuestPassListPage", AppRun.LastPage(output));
    }
}
