/*
 * Runs the app through scripted commands and checks the inbox's unread badge, its message pages
 * and the empty inbox in the printed output.
 */
namespace LORVINOR.Tests;

/// <summary>
/// The inbox from the side menu: its unread badge, a message read on its page, and an empty inbox.
/// </summary>
public class InboxTests
{

    [Fact]
    public void A_message_read_on_its_page_no_longer_shows_the_unread_badge_and_back_it_or_another_opens()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignInTests.SignIn, "tap Menu", "tap Inbox", "tap Your free month is waiting", "back",
            "tap Your free month is waiting", "back", "tap Welcome to the app", "back", "back"]);
        var nextStart = run.Run("tap Menu");

        // Before any message is read, the menu entry is followed by a count of one.
        Assert.Contains("Inbox\n1\n", output);
        Assert.Contains("== InboxMessagesPage: Inbox\nYour free month is waiting\nDec 01, 2026\nWelcome to the app\n", output);
        // Splitting on the message page's header gives three parts when the page was opened twice.
        Assert.Equal(3, output.Split("== InboxMessageWebPage: Your free month is waiting").Length);
        Assert.Contains("== InboxMessageWebPage: Welcome to the app", output);
        // After reading, no count sits between Inbox and the next menu entry, and the second run
        // on the same AppRun shows the same.
        Assert.Contains("Inbox\nDelete app account", AppRun.LastPage(output));
        Assert.DoesNotContain("[host] unhandled", output);
        Assert.Contains("Inbox\nDelete app account", nextStart);
    }

    [Fact]
    public void A_member_without_messages_is_told_the_inbox_is_empty()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run([.. SignInTests.SignInAs("sam.taylor@example.com", "Cardio123"), "tap Menu", "tap Inbox"]));

        Assert.Contains("== InboxMessagesPage: Inbox\nYou have no messages", page);
    }
}
