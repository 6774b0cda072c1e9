/*
 * Checks the push notification path end to end. It covers the permission prompt after sign-in, the
 * marketing SDK setup logged at launch, a tapped notification held by PushNotificationListener
 * until OnApplicationReady, and marketing pushes delivered with the notify step. Most tests go
 * through AppRun and its log; the listener test drives UNUserNotificationCenter with an
 * IPushNotificationHandler of its own.
 */
using Foundation;
using LORVINOR.Core;
using LORVINOR.iOS.Services.Notifications;
using MarketingCloudSDK.Mellevex.iOS;
using UserNotifications;

namespace LORVINOR.Tests;

/// <summary>
/// Push notifications: the member allows them after signing in, and the notifications they tap reach the app.
/// </summary>
public class PushNotificationTests
{
    [Fact]
    public void Allowing_notifications_after_sign_in_hands_the_device_token_to_messaging_and_is_not_asked_again()
    {
        using var run = new AppRun();
        // Removes IOS_HOST_NOTIFICATIONS from the run's environment; with it gone, the allow
        // prompt is expected after sign-in.
        run.Environment.Remove("IOS_HOST_NOTIFICATIONS");

        var first = run.Run([.. SignInTests.SignIn, "tap Yes"]);
        // Logs out and signs in again on the same run; the prompt must not appear a second time.
        var again = run.Run([.. SignInTests.LogOut, .. SignInTests.SignIn]);

        Assert.Contains("== DXPopupPage: Allow notifications header", first);
        Assert.Contains("== HomePage", AppRun.LastPage(first));
        Assert.Contains("Firebase Messaging: APNs token set", run.Log);
        Assert.DoesNotContain("Allow notifications header", again);
    }

    [Fact]
    public void At_launch_the_marketing_service_starts_with_the_marketing_SDK_and_takes_its_in_app_messages_and_links()
    {
        using var run = new AppRun();

        // Run with no steps only starts the app, which is enough for the launch log lines.
        run.Run();

        Assert.Contains("Marketing service: the marketing SDK started, configured true", run.Log);
        Assert.Contains("Marketing SDK: in-app message events go to InAppMessageDelegate", run.Log);
        Assert.Contains("Marketing SDK: links go to URLHandlingDelegate", run.Log);
    }

    /// <summary>
    /// Records every response handed to OnOpened, in order.
    /// </summary>
    class OpenedNotifications : IPushNotificationHandler
    {
        public List<NotificationResponse> Opened { get; } = new();

        public void OnOpened(NotificationResponse response) => Opened.Add(response);
    }

    [Fact]
    public void A_notification_tapped_before_the_app_is_ready_reaches_the_handler_once_it_is()
    {
        var handler = new OpenedNotifications();
        var listener = new PushNotificationListener(handler);
        UNUserNotificationCenter.Current.Delegate = listener;
        // The notification carries a branch entry in its user info, which must reach the handler
        // in Data.
        var content = new UNNotificationContent { Title = "Your class starts soon", UserInfo = NSDictionary.FromObjectAndKey(new NSString("lorvinor://classes"), new NSString("branch")) };

        // The tap happens before OnApplicationReady, so the count read right after it must still
        // be zero.
        UNUserNotificationCenter.Current.Tap(content);
        var beforeReady = handler.Opened.Count;
        listener.OnApplicationReady();

        Assert.Equal(0, beforeReady);
        var opened = Assert.Single(handler.Opened);
        Assert.Equal("Your class starts soon", opened.Notification.Title);
        Assert.Equal(PushNotificationAction.MessageActionId, opened.Action.Identifier);
        Assert.Equal("lorvinor://classes", opened.Notification.Data["branch"]);
        // The same tap is also handed on to the marketing SDK's list of responses.
        Assert.Contains(MelleVex.Shared.Mp.NotificationResponses, r => r.Notification.Request.Content == content);
    }

    [Fact]
    public void A_marketing_push_with_a_link_opens_its_handlers_page_and_counts_the_open()
    {
        using var run = new AppRun();

        // The notify step takes the push payload as JSON. Its dm field is the link opened, and its
        // externalTrackingCode is expected in the log with the open.
        var output = run.Run([.. SignInTests.SignIn,
            """notify {"aps":{"title":"Your free month"},"dm":"https://app.example.com/inbox-messages","externalTrackingCode":"spring-1"}""", "show"]);

        Assert.StartsWith("\n== InboxMessagesPage: Inbox", AppRun.LastPage(output));
        Assert.Contains("MarketingCloud cloudpage", run.Log);
        Assert.Contains("spring-1", run.Log);
    }

    [Fact]
    public void A_marketing_pushs_link_wins_over_its_web_address_a_purchase_link_waits_and_a_web_address_opens_in_the_browser()
    {
        using var run = new AppRun();

        // Sends four pushes in order. A dm link with a web address opens the refer page, not the
        // browser. A purchase link is deferred. A web address alone opens in the browser. With
        // webFallback true, the alt address opens instead. Finally, "notify spring" is not JSON
        // and is reported.
        var output = run.Run([.. SignInTests.SignIn,
            """notify {"dm":"https://app.example.com/refer-a-friend","urls":{"web":"https://example.org/spring"}}""", "show", "back",
            """notify {"dm":"https://app.example.com/purchase?plan=black-card"}""",
            """notify {"urls":{"web":"https://example.org/spring"}}""",
            """notify {"urls":{"webFallback":true,"alt":"https://example.org/alt","web":"https://example.org/spring"}}""", "notify spring", "show"]);

        Assert.Contains("== DXReferFriendPage: Refer a friend", output);
        // Exactly one line opens the spring address, from the third push: the first push's link
        // wins, and the fourth push opens alt.
        Assert.Single(output.Split('\n'), line => line == "(system) open https://example.org/spring");
        Assert.Contains("(system) open https://example.org/alt\n", output);
        Assert.Contains("? not a JSON object: spring", output);
        Assert.Contains("Deeplink deferred: https://app.example.com/purchase?plan=black-card", run.Log);
        Assert.StartsWith("\n== HomePage", AppRun.LastPage(output));
    }
}
