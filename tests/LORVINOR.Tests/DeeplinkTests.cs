namespace LORVINOR.Tests;

/// <summary>
/// Links the system opens the app with: the link's path names the page its handler opens; a link no handler
/// knows leaves the member where they are.
/// </summary>
public class DeeplinkTests
{
    static readonly string[] SignIn = ["tap Log in", "type Email alex.morgan@example.com", "type Password Summer2024", "tap Log in"];

    [Fact]
    public void A_link_opens_the_page_its_handler_takes_the_member_to()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignIn, "open https://app.example.com/inbox-messages", "show"]);

        Assert.Contains("== InboxMessagesPage: Inbox\nYour free month is waiting", AppRun.LastPage(output));
    }

    [Fact]
    public void A_refer_a_friend_link_opens_the_members_referral_page()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run([.. SignIn, "open https://app.example.com/refer-a-friend", "show"]));

        Assert.StartsWith("\n== DXReferFriendPage: Refer a friend", page);
    }

    [Fact]
    public void A_link_no_handler_knows_is_ignored()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignIn, "open https://app.example.com/no-such-page", "show"]);

        Assert.StartsWith("\n== HomePage: Home", AppRun.LastPage(output));
    }
}
