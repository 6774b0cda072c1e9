/*
 * Checks the keytag page through scripted app runs, and tests directly the service that limits how
 * long the keytag may stay on screen. For the direct tests, Activation becomes the current
 * platform application and supplies the timeout through configuration. It also keeps the
 * activation callbacks the service registers, so a test can send the app to the background and
 * back by invoking them.
 */
using LORVINOR.Forms;
using Microsoft.Extensions.Configuration;

namespace LORVINOR.Tests;

/// <summary>
/// The keytag from the program's start, and the time it may stay on screen.
/// </summary>
public class KeytagTests
{

    [Fact]
    public void A_member_sees_their_keytag_from_the_backend()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "tap View my keytag"]));

        Assert.Contains("== DXKeytagPage", page);
        Assert.Contains("Welcome back, Alex", page);
        // The barcode 1000001 is printed in two groups, as 1000 001.
        Assert.Contains("1000 001", page);
        Assert.Contains("Keytag classic membership", page);
    }

    [Fact]
    public void A_guest_whose_pass_is_locked_sees_it_locked_and_can_join()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignInTests.SignInAs("riley.park@example.com", "Guest2024"), "tap View my keytag", "tap Join now"]);

        Assert.Contains("Your keytag is locked", output);
        // The join address is the backend's join path, with the guest's keytag as a query value.
        Assert.Contains("(system) open " + run.BackendUri + "join?keytag=G2000001", output);
    }

    [Fact]
    public void A_member_without_a_keytag_links_their_membership_from_the_keytag_page()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignInTests.SignInAs("sam.taylor@example.com", "Cardio123"), "tap View my keytag", "tap Link your membership"]);

        Assert.StartsWith("\n== DXLinkMembershipPreviewPage", AppRun.LastPage(output));
    }

    [Fact]
    public void The_keytag_page_closes_once_its_time_on_screen_is_up()
    {
        using var run = new AppRun();
        // Sets the keytag's time on screen to ten seconds for this run.
        run.Environment["LORVINOR_KeytagTimeOutInSec"] = "10";
        run.Environment["IOS_HOST_QUIET_MS"] = "1500";

        // Eight shows follow the keytag page. The last printed page must be the home, so the
        // keytag page has closed on its own within that time.
        var output = run.Run([.. SignInTests.SignIn, "tap View my keytag", .. Enumerable.Repeat("show", 8)]);

        Assert.Contains("== DXKeytagPage", output);
        Assert.StartsWith("== HomePage", AppRun.LastPage(output).TrimStart());
    }

    /// <summary>The expiration service with the app's activation in the test's hands.</summary>
    sealed class Activation : IPlatformSpecificService, IPlatformApplication
    {
        /// <summary>
        /// Hold the actions the service registers, so a test can invoke them to simulate the app
        /// becoming active or inactive.
        /// </summary>
        public Action Activated, Deactivated;

        public Activation(int timeoutSeconds)
        {
            Services = new ServiceCollection()
                .AddSingleton<IPlatformSpecificService>(this)
                .AddSingleton<IConfiguration>(new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string> { ["KeytagTimeOutInSec"] = $"{timeoutSeconds}" }).Build())
                .BuildServiceProvider();
            // This sets a process-wide static, so each test builds a new Activation before its
            // service.
            IPlatformApplication.Current = this;
        }

        public IServiceProvider Services { get; }

        public IApplication Application => null;

        public void RegisterOnApplicationActivatedAction(Action action) => Activated += action;

        public void RegisterOnApplicationDeactivatedAction(Action action) => Deactivated += action;
    }

    [Fact]
    public async Task The_keytag_expires_once_its_time_is_up()
    {
        // Built first, so the one-second timeout is in place when the service is created.
        var activation = new Activation(1);
        var service = new KeytagScreenExpirationService();
        var expired = new TaskCompletionSource();

        service.RestartTimer(() => expired.SetResult());

        Assert.False(service.IsExpired);
        // Throws a TimeoutException if the callback has not run within five seconds.
        await expired.Task.WaitAsync(TimeSpan.FromSeconds(5));
        Assert.True(service.IsExpired);
    }

    [Fact]
    public void Time_in_the_background_counts_and_the_keytag_has_expired_on_return()
    {
        var activation = new Activation(2);
        var service = new KeytagScreenExpirationService();
        var expired = false;
        service.RestartTimer(() => expired = true);

        // The two-second timeout runs out during three seconds in the background without calling
        // back. The callback runs only when the app is activated again.
        activation.Deactivated();
        Thread.Sleep(TimeSpan.FromSeconds(3));
        Assert.False(expired);
        activation.Activated();

        Assert.True(expired);
        Assert.True(service.IsExpired);
    }
}
