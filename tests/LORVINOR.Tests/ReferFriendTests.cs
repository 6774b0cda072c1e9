/*
 * Checks refer a friend through AppRun, for the seeded member and for an account without a
 * membership. It also checks DXReferralItemViewModel directly for how each referred friend's name
 * and status are shown.
 */
using LORVINOR.Forms.DX.ReferFriend.ViewModels;
using LORVINOR.Models;

namespace LORVINOR.Tests;

/// <summary>
/// Refer a friend from the member's home: sharing the code, the friends who joined with it, and what
/// each friend's membership shows.
/// </summary>
public class ReferFriendTests
{

    [Fact]
    public void A_member_shares_their_code_and_sees_the_friends_who_joined_with_it_now_and_at_the_next_start()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignInTests.SignIn, "tap Refer a friend", "tap Refer a friend share code title", "tap View my referrals"]);
        var nextStart = run.Run("tap Refer a friend");

        // The share text holds the member's code ALEXM1 and a join link on the backend carrying
        // the same code.
        Assert.Contains($"(system) share Refer a friend ALEXM1 {run.BackendUri}join?referral=ALEXM1", output);
        var referrals = AppRun.LastPage(output);
        Assert.Contains("== DXMyReferralsPage", referrals);
        // The three friends are expected latest date first, each shown with name, date and status.
        Assert.Matches(@"Diaz\nNov 15, 2026\nOn hold\nCasey\nOct 02, 2026\nFree month earned\nRobin\nJun 20, 2025\nN/A", referrals);
        Assert.Contains("[Refer a friend share code title]", AppRun.LastPage(nextStart));
    }

    [Fact]
    public void Someone_without_a_membership_is_offered_to_join_instead()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignInTests.SignInAs("sam.taylor@example.com", "Cardio123"), "tap Refer a friend", "tap Join now"]);

        Assert.DoesNotContain("[View my referrals]", output);
        Assert.Contains($"(system) open {run.BackendUri}join", output);
    }

    [Fact]
    public void A_friend_without_a_first_name_shows_by_last_name_and_a_free_month_counts_only_in_the_current_promotion()
    {
        // FreeMonth.ReferFriend is static, so setting the current promotion to Now here stays set
        // for anything that reads it later in the process.
        FreeMonth.ReferFriend = new ReferralProgram { Promotion = new ReferralPromotion { OfferName = "Now" } };

        // Expired shows as Exit. A friend with only a last name is shown by it, and one with no
        // name is shown as Friend.
        var lastNameOnly = new DXReferralItemViewModel(new ReferredUserResponse { LastName = "Diaz", Status = "Expired" });
        var nameless = new DXReferralItemViewModel(new ReferredUserResponse { Status = "Free", CurrentPromotionOfferName = "Now" });
        // A Free status counts as a free month earned only when its promotion name matches the
        // current offer name. Before does not match Now, so that friend shows N/A.
        var earlier = new DXReferralItemViewModel(new ReferredUserResponse { FirstName = "Robin", Status = "Free", CurrentPromotionOfferName = "Before" });

        Assert.Equal(("Diaz", "Exit"), (lastNameOnly.NameDisplay, lastNameOnly.Status));
        Assert.Equal(("Friend", "Free month earned", true), (nameless.NameDisplay, nameless.Status, nameless.CurrentPromotion));
        Assert.Equal(("Robin", "N/A"), (earlier.NameDisplay, earlier.Status));
    }
}
