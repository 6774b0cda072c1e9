/*
 * Runs the app as seeded members through the membership page, the plan upgrade, contracts and
 * files, pre-registration at a club, and the plans offered on the home. Each test signs a member
 * in, taps through the pages and reads the printed output, mostly its last page through
 * AppRun.LastPage. Some tests follow with a second run on the same AppRun, and some first set
 * environment variables that turn features off.
 */
namespace LORVINOR.Tests;

/// <summary>
/// The member's membership, its upgrade and their documents, from the program's start against the
/// backend stand-in's seeded members.
/// </summary>
public class MembershipTests
{

    /// <summary>
    /// Sign-in commands for the member whose plan is upgraded; other members sign in through
    /// SignInTests.SignInAs.
    /// </summary>
    static readonly string[] Alex = SignInTests.SignIn;

    [Fact]
    public void The_membership_page_shows_the_members_card_plan_agreement_and_monthly_fee()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run([.. Alex, "tap Menu", "tap My membership", "show"]));

        Assert.Contains("== DXMembershipPage", page);
        Assert.Contains("Alex Morgan", page);
        Assert.Contains("[Upgrade]", page);
        Assert.Contains("Classic", page);
        // Before any upgrade, the agreement number ends in -01 and the fee is $15.00.
        Assert.Contains("Agreement number: 4410027-01", page);
        Assert.Contains("$15.00", page);
    }

    [Fact]
    public void A_classic_member_upgrades_to_black_card_and_the_backend_changes_their_plan()
    {
        using var run = new AppRun();

        // After the upgrade and its success page, the membership is reopened from the menu, so the
        // last page shows the plan the backend now holds.
        var output = run.Run([.. Alex, "tap Menu", "tap My membership", "show", "tap Upgrade", "show", "tap Continue", "show", "tap Upgrade now", "show", "tap Menu", "tap My membership", "show"]);
        // A second run on the same AppRun reads the billing info after the upgrade.
        var billing = AppRun.LastPage(run.Run("tap Menu", "tap My billing info and balance", "show"));

        Assert.Contains("== SubscriptionInfoPage", output);
        Assert.Contains("$24.99 / month", output);
        Assert.Contains("== DigitalUpgradeToMemberSuccessPage", output);
        var membership = AppRun.LastPage(output);
        Assert.Contains("Black Card", membership);
        // The agreement number moves from -01 to -02, the fee from $15.00 to $24.99, and no
        // further upgrade is offered.
        Assert.Contains("Agreement number: 4410027-02", membership);
        Assert.DoesNotContain("[Upgrade]", membership);
        Assert.Contains("Next bill\n$24.99", billing);
    }

    [Fact]
    public void A_black_card_perks_link_offers_the_upgrade_and_the_backend_changes_the_plan()
    {
        using var run = new AppRun();

        // Opening the perks link lands in the same upgrade flow as the membership page's button.
        var output = run.Run([.. Alex, "open https://app.example.com/pf-black-card-perks?source=email", "show", "tap Continue", "show", "tap Upgrade now", "show",
            "tap Menu", "tap My membership", "show"]);

        Assert.Contains("== SubscriptionInfoPage", output);
        Assert.Contains("== DigitalUpgradeToMemberSuccessPage", output);
        Assert.Contains("Agreement number: 4410027-02", AppRun.LastPage(output));
    }

    [Fact]
    public void With_black_card_perks_turned_off_an_upgrade_link_asks_first_in_the_upgrade_popup()
    {
        using var run = new AppRun();
        // With this setting off, the link first shows the upgrade popup, whose Upgrade now leads
        // to the subscription info page.
        run.Environment["LORVINOR_BlackCardPerks"] = "false";

        var output = run.Run([.. Alex, "open https://app.example.com/upgrade-bundle-pages", "show", "tap Upgrade now", "show"]);

        Assert.Contains("Upgrade to BC", output);
        Assert.StartsWith("\n== SubscriptionInfoPage", AppRun.LastPage(output));
    }

    [Fact]
    public void A_member_with_a_past_due_balance_is_told_of_it_instead_of_an_offer()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignInTests.SignInAs("taylor.reed@example.com", "Rowing2025"), "tap Menu", "tap My membership", "show", "tap Upgrade", "show"]);

        // For the past-due member, Upgrade shows the $35.00 fee owed and never reaches the
        // subscription info page.
        Assert.Contains("Fee $35.00", AppRun.LastPage(output));
        Assert.DoesNotContain("== SubscriptionInfoPage", output);
    }

    [Fact]
    public void Contracts_and_other_files_are_listed_apart_and_a_contract_opens_as_a_pdf()
    {
        using var run = new AppRun();

        var output = run.Run([.. Alex, "tap Menu", "tap My membership", "show", "tap Upgrade", "show", "tap Continue", "show", "tap Upgrade now", "show",
            "tap Menu", "tap My membership", "show", "tap Contracts and files", "tap Membership agreement - Classic"]);

        // Slices from the last contracts page printed. The part before the Other files heading
        // lists the contracts, and the part from it lists the other files.
        var files = output[output.LastIndexOf("== DXContractsAndFilesPage", StringComparison.Ordinal)..];
        var contracts = files[..files.IndexOf("Other files", StringComparison.Ordinal)];
        Assert.Contains("Membership agreement - Classic", contracts);
        Assert.DoesNotContain("Club rules", contracts);
        Assert.Contains("Club rules", files[files.IndexOf("Other files", StringComparison.Ordinal)..]);
        Assert.StartsWith("\n== DXDocumentPreviewPage: Membership agreement - Classic", AppRun.LastPage(output));
        // The opened contract is written under the run's data folder as d1.pdf. Exactly one such
        // file must exist, or Single throws.
        var pdf = File.ReadAllText(Directory.GetFiles(run.DataFolder, "d1.pdf", SearchOption.AllDirectories).Single());
        Assert.Contains("%PDF", pdf);
        // In PDF content, a parenthesised string followed by the ' operator is a line of shown
        // text. The Classic agreement keeps its -01 number and its plan even after the upgrade.
        Assert.Contains("(Agreement: 4410027-01) '", pdf);
        Assert.Contains("(Plan: Classic) '", pdf);
    }

    [Fact]
    public void A_file_other_than_a_contract_opens_as_a_web_page_whose_address_is_shared()
    {
        using var run = new AppRun();

        var output = run.Run([.. Alex, "tap Menu", "tap My membership", "tap Contracts and files", "tap Club rules", "tap Share"]);

        Assert.StartsWith("\n== ZNDocumentPreviewPage: Club rules", AppRun.LastPage(output));
        // The shared text carries the document's name and the backend address of its HTML form.
        Assert.Contains($"(system) share Club rules  {run.BackendUri}documents/d2/html", output);
    }

    [Fact]
    public void The_membership_agreement_button_opens_the_membership_terms()
    {
        using var run = new AppRun();

        var output = run.Run([.. Alex, "tap Menu", "tap My membership", "tap Membership agreement"]);

        // The button opens the terms address on the backend through the system rather than as a
        // page in the app.
        Assert.Contains($"(system) open {run.BackendUri}membership/terms", output);
    }

    [Fact]
    public void A_black_card_member_opens_the_haircut_schedule_from_the_menu()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignInTests.SignInAs("jamie.chen@example.com", "Lift4Life"), "tap Menu", "tap Amenity BC free hair cuts", "show"]);

        Assert.StartsWith("\n== ZNScheduleACutPage", AppRun.LastPage(output));
    }

    [Fact]
    public void A_visitor_pre_registers_at_a_club_not_open_yet_once_every_field_is_filled_in()
    {
        using var run = new AppRun();

        // The first Pre register opens the form for the club found by the Chicago search. The
        // second submits it empty, which shows the required-field errors before the fields are
        // filled in and the form is sent again.
        var output = run.Run([.. SignInTests.SignInAs("sam.taylor@example.com", "Cardio123"), "tap Menu", "tap Find a club", "type Search Chicago", "tap Search",
            "tap Pre register", "tap Pre register", "show", "type FirstName Sam", "type LastName Taylor", "type Email sam.taylor@example.com",
            "tap Pre register", "show", "tap View club details", "show"]);

        // The last form page printed is the one after the empty submit; the slice runs on to the
        // end of the output.
        var empty = output[output.LastIndexOf("== DXClubPreRegistrationPage", StringComparison.Ordinal)..];
        Assert.Contains("Evanston\nOpening soon", empty);
        Assert.Contains("Required field first name", empty);
        Assert.Contains("Required field email", empty);
        Assert.Contains("== DXPreRegistrationSuccessPage", output);
        Assert.Contains("Evanston\n1600 Sherman Ave", AppRun.LastPage(output));
    }

    [Fact]
    public void A_second_pre_registration_with_the_same_email_is_refused_with_the_backends_message()
    {
        using var run = new AppRun();
        string[] preRegister = ["tap Menu", "tap Find a club", "type Search Chicago", "tap Search", "tap Pre register",
            "type FirstName Sam", "type LastName Taylor", "type Email sam.taylor@example.com", "tap Pre register"];

        // The same commands run twice with a return home in between, so the second submit uses the
        // same email.
        var output = run.Run([.. SignInTests.SignInAs("sam.taylor@example.com", "Cardio123"), .. preRegister, "tap Go home screen", .. preRegister, "show"]);

        Assert.Contains("This email is pre-registered at the club already.", AppRun.LastPage(output));
    }

    [Fact]
    public void A_member_of_the_app_alone_joins_a_club_from_their_membership_card_through_the_club_finder()
    {
        using var run = new AppRun();

        // A member with only an app account is sent from Join a club to the club finder.
        var output = run.Run([.. SignInTests.SignInAs("drew.ellis@example.com", "Stream2026"), "tap Menu", "tap My membership", "tap Join a club", "show"]);

        Assert.StartsWith("\n== ChooseAClubPage: Find a club", AppRun.LastPage(output));
    }

    [Fact]
    public void A_plan_chosen_opens_its_web_checkout_and_the_membership_stays_as_it_was()
    {
        using var run = new AppRun();

        var output = run.Run([.. Alex, "tap Menu", "tap Link your gym membership", "tap Select a club", "tap Join Black Card", "show",
            "back", "back", "back", "tap My membership", "show"]);

        // The checkout page prints straight after the tapped plan button and its separator.
        Assert.Contains("[Join Black Card]\n--\n== WebCheckoutPage", output);
        var membership = AppRun.LastPage(output);
        // Choosing a plan changes nothing by itself: the membership still reads Classic and still
        // offers the upgrade.
        Assert.Contains("Classic", membership);
        Assert.Contains("[Upgrade]", membership);
    }

    [Fact]
    public void A_non_member_is_offered_the_plans_on_their_home_with_their_renewal_offer_and_a_plan_leads_to_finding_a_club()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignInTests.SignInAs("sam.taylor@example.com", "Cardio123"), "show", "tap BlackCard", "show"]);

        // The last home printed is the one from show, before a plan is tapped. It lists both plans
        // and the renewal offer.
        var home = output[output.LastIndexOf("== HomePage", StringComparison.Ordinal)..];
        Assert.Contains("Membership plans title\n[Classic]\nUnlimited access to your home club\n[BlackCard]\nEvery club, and bring a guest every visit\nCome back with no enrollment fee", home);
        Assert.StartsWith("\n== ChooseAClubPage: Find a club", AppRun.LastPage(output));
    }

    [Fact]
    public void A_plan_type_the_settings_turn_off_is_not_offered_on_the_home()
    {
        using var run = new AppRun();
        // Turns off the second plan type for this run, while the first is still offered.
        run.Environment["LORVINOR_MembershipPlanBlackCard"] = "false";

        var home = AppRun.LastPage(run.Run([.. SignInTests.SignInAs("sam.taylor@example.com", "Cardio123"), "show"]));

        Assert.Contains("Membership plans title\n[Classic]", home);
        Assert.DoesNotContain("[BlackCard]", home);
    }
}
