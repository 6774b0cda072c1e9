/*
 * Each test runs the app through AppRun with scripted commands and checks which page a link leaves
 * on screen. The commands are "open <link>" (the system handing the app a link), "show" (print the
 * current page), and "tap …" and "back" (act on that page). Run returns the printed text, in which
 * every page begins with a "== Name: Title" header; tests split on that header or take the final
 * page with AppRun.LastPage. Most tests sign in first with SignInTests' steps, while visitor cases
 * start with "tap Explore the app". Environment entries set before Run change the device location,
 * switches and waits, and one test calls WebJoinFlowUtils directly against the static
 * StaticRepository.AppliedReferralCode.
 */
using LORVINOR.Core;
using LORVINOR.Forms;

namespace LORVINOR.Tests;

/// <summary>
/// Links the system opens the app with: the link's path names the page its handler opens; a link no handler
/// knows leaves the member where they are.
/// </summary>
public class DeeplinkTests
{
    [Fact]
    public void A_link_opens_the_page_its_handler_takes_the_member_to()
    {
        using var run = new AppRun();

        // Both links are opened before anyone signs in. The asserts show that after sign-in the
        // refer-a-friend page is shown and "back" returns to the inbox, so the later link's page
        // sits on top of the earlier one's.
        var waited = run.Run(["open https://app.example.com/inbox-messages", "open https://app.example.com/refer-a-friend", .. SignInTests.SignIn, "show", "back", "show"]);
        // A second Run on the same AppRun keeps the signed-in member, so this inbox link opens
        // straight away and its page carries the message text.
        var output = run.Run("open https://app.example.com/inbox-messages", "show");

        Assert.Contains("== InboxMessagesPage: Inbox\nYour free month is waiting", AppRun.LastPage(output));
        Assert.Contains("== DXReferFriendPage: Refer a friend", waited);
        Assert.StartsWith("\n== InboxMessagesPage: Inbox", AppRun.LastPage(waited));
    }

    [Fact]
    public void A_refer_a_friend_link_opens_the_members_referral_page()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "open https://app.example.com/refer-a-friend", "show"]));

        Assert.StartsWith("\n== DXReferFriendPage: Refer a friend", page);
    }

    [Fact]
    public void Links_of_the_members_benefits_home_journey_and_library_open_their_pages()
    {
        using var run = new AppRun();
        // This run opens several links with no "show" between them, so only the pages present
        // anywhere in the output are checked, plus the last one.
        run.Environment["IOS_HOST_QUIET_MS"] = "1500";

        var output = run.Run([.. SignInTests.SignInAs("jamie.chen@example.com", "Lift4Life"),
            "open https://app.example.com/upgrade-perk", "open https://app.example.com/blackcard-guest", "open https://app.example.com/day-pass",
            "open https://app.example.com/url?url=https://example.org/page", "open https://app.example.com/my-journey", "show",
            "open https://app.example.com/track-activity", "show", "open https://app.example.com/find-a-club", "show", "open https://app.example.com/informationallibrary", "show"]);
        // Splitting on "\n== " leaves each page's text starting with its name, which is why the
        // checks use StartsWith without the header marks.
        var pages = output.Split("\n== ");

        Assert.Contains(pages, p => p.StartsWith("PerksPage"));
        Assert.Contains(pages, p => p.StartsWith("DXBlackCardGuestPassListPage"));
        Assert.Contains(pages, p => p.StartsWith("DXDayPassInfoPage"));
        Assert.Contains(pages, p => p.StartsWith("ActivityPage"));
        Assert.Contains(pages, p => p.StartsWith("ChooseAClubPage: Find a club"));
        // pages[^1] is the page printed by the final "show", after the library link.
        Assert.StartsWith("InformationalLibraryPage", pages[^1]);
        Assert.Contains("(system) open https://example.org/page", output);
        Assert.Contains(pages, p => p.StartsWith("HomePage") && p.Contains("check-ins this month"));
    }

    [Fact]
    public void A_classes_link_opens_the_classes_web_page_of_the_member()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "open https://app.example.com/pf-classes", "show"]));

        Assert.StartsWith("\n== WebPage: LORVINOR Classes", page);
    }

    [Fact]
    public void Club_links_send_a_visitor_to_sign_in_and_open_the_club_chooser_once_signed_in()
    {
        using var run = new AppRun();
        run.Environment["IOS_HOST_QUIET_MS"] = "2500";

        // The visitor opens the club link before signing in. The sign-in steps are then taken from
        // the second one on, and "show" afterwards shows where the held link led.
        var output = run.Run(["tap Explore the app", "open https://app.example.com/choose-club?region=3", "show", .. SignInTests.SignIn[1..], "show"]);
        // Once the member is signed in, the in-club-join link also lands on the club chooser.
        var inClubJoin = run.Run("open https://app.example.com/in-club-join?region=3", "show");
        // Distinct keeps each header line once, in order of first appearance, so the Equal below
        // checks the order walkthrough, home, login, chooser: the club link led to login first,
        // not to the chooser.
        var pages = output.Split('\n').Where(line => line.StartsWith("== ")).Distinct();

        Assert.Equal(["== DXAppWalkthroughPage", "== HomePage: Home", "== FormsLogin: Log in", "== ChooseAClubPage: Find a club"], pages);
        Assert.StartsWith("\n== ChooseAClubPage", AppRun.LastPage(output));
        Assert.StartsWith("\n== ChooseAClubPage", AppRun.LastPage(inClubJoin));
    }

    [Fact]
    public void A_link_member_link_opens_the_linking_of_its_member_id_at_the_home_club()
    {
        using var run = new AppRun();

        // The memberId query value is carried through to the linking page, which also names the
        // member's home club.
        var page = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "open https://app.example.com/link-member?memberId=1000003", "show"]));

        Assert.StartsWith("\n== LinkMemberViewController: Chelsea\nLink your membership\n<Link membership: 1000003>", page);
    }

    [Fact]
    public void A_members_link_leaves_a_visitor_where_they_are()
    {
        using var run = new AppRun();

        // A member-only link opened by a visitor adds no page, so the visitor stays on the home
        // page.
        var output = run.Run("tap Explore the app", "open https://app.example.com/track-activity", "show");

        Assert.DoesNotContain("== ActivityPage", output);
        Assert.StartsWith("\n== HomePage: Home", AppRun.LastPage(output));
    }

    [Fact]
    public void A_keytag_link_shows_the_keytag_to_a_member_at_their_home_club()
    {
        using var run = new AppRun();
        // A device location with permission granted, which the keytag link's path needs here.
        run.Environment["IOS_HOST_LOCATION"] = "40.7466,-73.9976";
        run.Environment["IOS_HOST_LOCATION_AUTH"] = "authorized";

        var page = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "open https://app.example.com/keytag", "show"]));

        Assert.StartsWith("\n== DXKeytagPage", page);
    }

    [Fact]
    public void A_contact_club_link_lists_the_clubs_nearby_and_opens_the_contact_page_of_the_one_chosen()
    {
        using var run = new AppRun();
        run.Environment["IOS_HOST_LOCATION"] = "40.75,-74.0";
        run.Environment["IOS_HOST_LOCATION_AUTH"] = "authorized";

        // After the club list is shown, "tap Brooklyn Heights" picks one entry from it.
        var output = run.Run([.. SignInTests.SignIn, "open https://app.example.com/contact-club", "show", "tap Brooklyn Heights"]);

        // The three club names are checked as one string, so their listing order is part of the
        // assertion.
        Assert.Contains("== ContactClubSelectionPage: Contact club\nChelsea\nJersey City\nBrooklyn Heights", output);
        Assert.StartsWith("\n== DXClubSupportPage: Contact club\nBrooklyn Heights", AppRun.LastPage(output));
    }

    [Fact]
    public void A_workout_link_opens_the_workout_it_names_and_tells_of_one_that_is_not_there()
    {
        using var run = new AppRun();

        // The missing workout's popup is dismissed with "tap OK" before the second link. The last
        // page must then be the details of the known workout.
        var output = run.Run([.. SignInTests.SignIn, "open https://app.example.com/workout?pfxId=w404", "show", "tap OK",
            "open https://app.example.com/workout?pfxId=w1", "show"]);

        Assert.Contains("== DXPopupPage\nWorkout is out of inventory", output);
        Assert.StartsWith("\n== WorkoutDetailsPage\nFull Body Starter", AppRun.LastPage(output));
    }

    [Fact]
    public void A_program_link_opens_the_details_of_the_club_program_it_names()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "open https://app.example.com/perks-deep-linking?pfxId=p1", "show"]));

        Assert.StartsWith("\n== ProgramDetailsPage", page);
        Assert.Contains("Week 1\n1. Full Body Starter", page);
    }

    [Fact]
    public void A_program_link_of_no_club_program_is_declined_and_one_whose_details_are_refused_tells_why()
    {
        using var run = new AppRun();

        // Two program ids: the first is not handled at all, and the second reaches a page that
        // refuses its details.
        var output = run.Run([.. SignInTests.SignIn, "open https://app.example.com/perks-deep-linking?pfxId=p404", "show",
            "open https://app.example.com/perks-deep-linking?pfxId=p2", "show"]);

        // The declined link shows up only in run.Log, not as a page.
        Assert.Contains("Deeplink not handled: https://app.example.com/perks-deep-linking?pfxId=p404", run.Log);
        // "No such program." comes from the second link, whose page is the last one shown.
        Assert.Contains("No such program.", AppRun.LastPage(output));
        Assert.DoesNotContain("ProgramDetailsPage", output);
    }

    [Fact]
    public void A_category_workouts_link_of_a_workout_type_lists_the_workouts_of_that_type()
    {
        using var run = new AppRun();

        // The Workouts tab is opened first, then the link lists the workouts of the named type.
        var page = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "tap Workouts", "open https://app.example.com/category-workouts?category=Yoga", "show"]));

        Assert.StartsWith("\n== WorkoutsPage: Yoga", page);
        Assert.Contains("1 Workouts result\nMindful Stretch", page);
    }

    [Fact]
    public void A_category_workouts_link_of_another_name_opens_that_category_once_the_members_workouts_are_picked_else_the_freestyle_builder()
    {
        using var run = new AppRun();
        // Two AppRun instances keep the two accounts' state apart. The default account has its
        // workouts picked and gets the category page; the other account gets the freestyle web
        // page.
        using var other = new AppRun();

        var picked = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "open https://app.example.com/category-workouts?category=strength", "show"]));
        var notPicked = AppRun.LastPage(other.Run([.. SignInTests.SignInAs("jamie.chen@example.com", "Lift4Life"),
            "open https://app.example.com/category-workouts?category=strength", "show"]));

        // The link's category "strength" is shown titled "Strength".
        Assert.StartsWith("\n== WorkoutsPage: Strength", picked);
        Assert.Contains("3 Workouts results", picked);
        Assert.StartsWith("\n== WebPage: Freestyle", notPicked);
    }

    [Fact]
    public void A_link_no_handler_knows_is_ignored()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignInTests.SignIn, "open https://app.example.com/no-such-page", "show"]);

        Assert.StartsWith("\n== HomePage: Home", AppRun.LastPage(output));
    }

    [Fact]
    public void An_app_store_link_opens_the_store_with_the_link_handed_on()
    {
        using var run = new AppRun();

        // The pf: link is handed to the system as a store address, with the whole original link
        // appended as its deeplink query value.
        var output = run.Run([.. SignInTests.SignIn, "open pf:apps.apple.com/app/lorvinor/open-app-store", "show"]);

        Assert.Contains("(system) open https://apps.apple.com/app/lorvinor/open-app-store?deeplink=pf:apps.apple.com/app/lorvinor/open-app-store", output);
    }

    [Fact]
    public void The_web_join_flow_keeps_the_applied_referral_code_matched_by_its_links_last_segment_wherever_the_link_stands()
    {
        // The last path segment "ALEX%2010" unescapes to the applied code "ALEX 10", which is how
        // the link is matched against it.
        const string link = "https://refer.example.com/r/ALEX%2010";

        // AppliedReferralCode is static and process-wide, so it is set before each call and both
        // calls start from the same state.
        StaticRepository.AppliedReferralCode = "ALEX 10";
        // The link is returned whether it comes before or after the other code. keptAfter checks
        // that the first call leaves the applied code in place, and an empty list gives null.
        var matchFirst = WebJoinFlowUtils.RedeemReferralCodeRequest([link, "SPRING"]);
        var keptAfter = StaticRepository.AppliedReferralCode;
        StaticRepository.AppliedReferralCode = "ALEX 10";
        var otherFirst = WebJoinFlowUtils.RedeemReferralCodeRequest(["SPRING", link]);

        Assert.Equal(link, matchFirst);
        Assert.Equal("ALEX 10", keptAfter);
        Assert.Equal(link, otherFirst);
        Assert.Null(WebJoinFlowUtils.RedeemReferralCodeRequest([]));
    }

    [Fact]
    public void An_exercises_link_plays_the_video_of_the_exercise_it_names()
    {
        using var run = new AppRun();

        // The pfx:exercises: scheme names an exercise id, and the known id opens its video popup
        // playing at once.
        var page = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "open pfx:exercises:e1", "show"]));

        Assert.StartsWith("\n== ExerciseVideoPopup: Bodyweight squat\nPlaying: Bodyweight squat", page);
    }

    [Fact]
    public void An_exercises_link_of_no_known_exercise_opens_the_exercises_and_is_replayed_once()
    {
        using var run = new AppRun();
        run.Environment["IOS_HOST_QUIET_MS"] = "3000";

        // An unknown exercise id opens the exercise tutorials instead. The log shows the link was
        // tried once more and then dropped, not kept for later.
        var page = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "open pfx:exercises:nope", "show"]));

        Assert.StartsWith("\n== ExerciseManager: Tutorials", page);
        Assert.Contains("Deeplink dropped after its replay: pfx:exercises:nope", run.Log);
    }

    /// <summary>
    /// Sign-in steps for the Black Card account, built once and shared by the tests below; the
    /// default SignIn steps are the classic member's.
    /// </summary>
    static readonly string[] Jamie = SignInTests.SignInAs("jamie.chen@example.com", "Lift4Life");

    [Fact]
    public void A_digital_membership_link_offers_a_classic_member_the_upgrade_and_shows_a_black_card_member_their_keytag()
    {
        using var run = new AppRun();
        run.Environment["IOS_HOST_QUIET_MS"] = "1500";

        // The classic member gets an upgrade popup that is cancelled; after logging out, the Black
        // Card member opens the same link and is shown their keytag.
        var output = run.Run([.. SignInTests.SignIn, "open https://app.example.com/digital-membership", "show", "tap Cancel",
            .. SignInTests.LogOut, .. Jamie, "open https://app.example.com/digital-membership", "show"]);

        Assert.Contains("== DXPopupPage: Upgrade to BC\nUpgrade to BC\nYour digital ID comes with the Black Card membership.\n[Upgrade now]", output);
        Assert.StartsWith("\n== DXKeytagPage", AppRun.LastPage(output));
    }

    [Fact]
    public void Offer_links_show_a_black_card_member_their_guest_passes_a_perk_and_the_workouts()
    {
        using var run = new AppRun();
        run.Environment["IOS_HOST_QUIET_MS"] = "1500";

        // Each link's page is shown and then left with "back". The last link is followed by "back"
        // before "show", so the final page is the home page.
        var pages = run.Run([.. Jamie, "open https://app.example.com/bc-guest-selfservice", "show", "back",
            "open https://app.example.com/bc-guest-provider-service", "show", "back",
            "open https://app.example.com/virtual-fitness-trainer?pfxId=p2", "show", "back",
            "open https://app.example.com/fitness-and-training", "back", "show"]).Split("\n== ");

        Assert.Contains(pages, p => p.StartsWith("DXBlackCardGuestPassListPage"));
        Assert.Contains(pages, p => p.StartsWith("DXGuestPassPage"));
        Assert.Contains(pages, p => p.StartsWith("PerkDetailsPage: Summit Running Shoes"));
        Assert.StartsWith("HomePage: Home\n[Menu]\n[Filter]\n[All workouts]", pages[^1]);
    }

    [Fact]
    public void Offer_links_open_a_classic_member_their_web_pages_the_plus_upsell_once_and_offer_the_black_card_trial()
    {
        using var run = new AppRun();
        run.Environment["IOS_HOST_QUIET_MS"] = "1500";

        // The plus upsell link is opened twice, and only the first url reaches the system opener.
        var output = run.Run([.. SignInTests.SignIn, "open https://app.example.com/plus-enabled-upsell?url=https://example.org/plus",
            "open https://app.example.com/plus-enabled-upsell?url=https://example.org/plus-again",
            "open https://app.example.com/ifit-register?url=https://example.org/ifit", "tap General ok",
            "open https://app.example.com/studio-upgrade?url=https://example.org/studio",
            "open https://app.example.com/bc-guest-provider-service?url=https://example.org/provider",
            "open https://app.example.com/bc-trial-consumer-code", "show"]);

        Assert.Contains("(system) open https://example.org/plus\n", output);
        Assert.DoesNotContain("plus-again", output);
        Assert.Contains("== DXPopupPage: iFIT\niFIT\nRegister with iFIT?", output);
        Assert.Contains("(system) open https://example.org/ifit", output);
        Assert.Contains("(system) open https://example.org/studio", output);
        Assert.Contains("(system) open https://example.org/provider", output);
        Assert.StartsWith("\n== SubscriptionInfoPage: Upgrade\nBlack Card", AppRun.LastPage(output));
    }

    [Fact]
    public void A_guest_self_service_link_sends_a_visitor_to_sign_in_and_opens_once_they_are_unless_they_have_the_black_card()
    {
        using var run = new AppRun();
        run.Environment["IOS_HOST_QUIET_MS"] = "2500";
        // The visitor steps are reused for both accounts on the same AppRun.
        string[] link = ["tap Explore the app", "open https://app.example.com/bc-guest-selfservice?url=https://example.org/guests"];

        // This run ends with LogOut, so the next run again starts as a visitor.
        var classic = run.Run([.. link, .. SignInTests.SignIn[1..], "show", .. SignInTests.LogOut]);
        var blackCard = run.Run([.. link, .. Jamie[1..], "show"]);

        Assert.Contains("== FormsLogin: Log in", classic);
        Assert.Contains("(system) open https://example.org/guests", classic);
        // The Black Card member gets no system open from the self-service link and stays on home.
        Assert.DoesNotContain("(system) open", blackCard);
        Assert.StartsWith("\n== HomePage: Home", AppRun.LastPage(blackCard));
    }

    [Fact]
    public void A_club_tour_link_opens_the_tour_page_once_the_visitor_has_signed_in_and_says_so_when_tours_are_off()
    {
        using var run = new AppRun();
        run.Environment["IOS_HOST_QUIET_MS"] = "2000";
        const string tour = "(system) open https://www.example.com/club-tour?deeplink=https%3A%2F%2Fapp.example.com%2Fclub-tour";

        run.Environment.Remove("IOS_HOST_NOTIFICATIONS");
        var visitor = run.Run(["tap Explore the app", "open https://app.example.com/club-tour", "show", .. SignInTests.SignIn[1..], "tap No thanks", "show",
            "open https://app.example.com/digital-membership", "open https://app.example.com/club-tour?club=c1", "show"]);
        // home is the output before the upgrade popup from the digital-membership link, so the
        // checks on it cover only what the tour link did.
        var home = visitor[..visitor.IndexOf("\n== DXPopupPage: Upgrade to BC")];
        // Switching tours off for the next run on the same AppRun makes the tour link show a popup
        // instead of opening the tour.
        run.Environment["LORVINOR_ScheduleTour"] = "false";
        var off = run.Run("open https://app.example.com/club-tour", "show");

        // The sign-in page appears before the tour is opened, so the visitor's tour link waits
        // until after sign-in.
        Assert.True(visitor.IndexOf("== SignInPage: Log in") < visitor.IndexOf(tour));
        // The tour is opened exactly once, not again after sign-in finishes.
        Assert.Single(home.Split('\n'), line => line == tour);
        Assert.DoesNotContain("? nothing to tap", home);
        Assert.StartsWith("\n== HomePage: Home", AppRun.LastPage(home));
        Assert.Contains(tour + "%3Fclub%3Dc1\n", visitor);
        Assert.StartsWith("\n== DXPopupPage: Upgrade to BC", AppRun.LastPage(visitor));
        Assert.StartsWith("\n== DXPopupPage: Club tours\nClub tours\nTours can't be scheduled right now.", AppRun.LastPage(off));
    }

    [Fact]
    public void A_billing_tab_link_opens_the_members_billing_marked_for_their_attention()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "open https://app.example.com/billing-tab", "show"]));

        Assert.StartsWith("\n== BillingInfoAndBalancePage: ⚠ My billing info and balance", page);
        // The link also records an analytics event, checked in run.Log.
        Assert.Contains("Analytics event deeplink_BillingTab {\"opened\":true}", run.Log);
    }
}
