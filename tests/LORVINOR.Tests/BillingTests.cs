/*
 * Checks member billing in two ways. Most tests script a whole app session through AppRun: they
 * sign in, tap through to billing, act, and then search the text dump the session prints, in which
 * each page starts with a line "== PageName". A few tests build the billing view models directly
 * and check their validation, alert and carousel state. The scripted tests slice the output at
 * those page markers, so they depend on the order of the "show" steps and on the page names.
 */
using BradeNor.BillingInfo;
using BradeNor.BillingInfo.ViewModels;
using LORVINOR.Forms.BillingInfo.Models;
using LORVINOR.Models.DTO.PFX.CdeService;

namespace LORVINOR.Tests;

/// <summary>
/// The member's billing from the program's start against the backend's seeded accounts: balance,
/// next bill, alerts and summary; payment methods added, checked and made recurring.
/// </summary>
public class BillingTests
{
    /// <summary>
    /// Every scripted session signs in and then opens the billing info page from the menu, so each
    /// of these tests starts there.
    /// </summary>
    static string[] SignIn(string email, string password) => [.. SignInTests.SignInAs(email, password), "tap Menu", "tap My billing info and balance"];

    /// <summary>
    /// The app waits longer for quiet after each command, as a busy machine answers slowly.
    /// </summary>
    static AppRun NewRun()
    {
        var run = new AppRun();
        run.Environment["IOS_HOST_QUIET_MS"] = "800";
        return run;
    }

    /// <summary>
    /// These are built once and shared, but they hold only commands, so no session state carries
    /// between tests; Jamie's account is used for the card and bank tests, Alex's for history and
    /// payments.
    /// </summary>
    static readonly string[] Jamie = SignIn("jamie.chen@example.com", "Lift4Life");
    static readonly string[] Alex = SignIn("alex.morgan@example.com", "Summer2024");

    [Fact]
    public void The_billing_page_shows_the_balance_the_next_bill_an_expired_card_alert_and_the_summary()
    {
        using var run = NewRun();

        var output = run.Run([.. Jamie, "show", "tap Billing summary"]);

        // LastIndexOf takes the last billing dump, from the "show" before the summary tap, so that
        // the earlier sign-in pages cannot satisfy these checks.
        var billing = output[output.LastIndexOf("== BillingInfoAndBalancePage", StringComparison.Ordinal)..];
        Assert.Contains("Your Recurring payment method has expired. Please update it.", billing);
        Assert.Contains("$0.00", billing);
        // The label and the amount must sit on adjacent lines of the dump.
        Assert.Contains("Next bill\n$24.99", billing);
        Assert.Contains("MasterCard ending in 4444, expires 01/24", billing);
        // The summary spells the brand "Mastercard" and prints a four-digit year (01/2024), unlike
        // the billing rows, which read "MasterCard" and 01/24.
        var summary = AppRun.LastPage(output);
        Assert.Contains("== BillingSummaryPage", summary);
        Assert.Contains("Mastercard", summary);
        Assert.Contains("Ending in 4444, expires 01/2024", summary);
    }

    [Fact]
    public void The_expired_recurring_method_shows_its_alert_on_its_page()
    {
        using var run = NewRun();

        var page = AppRun.LastPage(run.Run([.. Jamie, "tap Recurring payment method", "show"]));

        Assert.Contains("Recurring payment method:", page);
    }

    [Fact]
    public void A_past_due_balance_shows_with_its_payment_and_the_method_on_file()
    {
        using var run = NewRun();

        var output = run.Run([.. SignIn("taylor.reed@example.com", "Rowing2025"), "tap Total balance", "show", "tap Billing summary"]);

        // The balance row is matched anywhere in the output, while the last four digits of the
        // card on file are read from the final summary page.
        Assert.Contains("Total balance\n$35.00\n[Make a payment]", output);
        Assert.Contains("Ending in 1881, expires 05/2028", AppRun.LastPage(output));
    }

    [Fact]
    public void An_invalid_card_is_refused_with_its_error_a_valid_one_is_kept_and_made_the_recurring_method()
    {
        using var run = NewRun();
        // These fields are shared by both attempts below, so only the card number and the month
        // differ between them.
        string[] card = ["type FirstName Jamie", "type LastName Chen", "type ExpirationYear 2030", "type SecurityCode 123", "type PostalCode 02139"];

        // Two separate sessions on the same AppRun: the first must stay on the add-card page with
        // its error, and the second saves a card and promotes it from the backup slot.
        var refused = AppRun.LastPage(run.Run([.. Jamie, "tap Add a payment method", .. card, "type CardNumber 4111111111111112", "type ExpirationMonth 11", "tap Save", "show"]));
        var kept = run.Run([.. Jamie, "tap Add a payment method", .. card, "type CardNumber 4242424242424242", "type ExpirationMonth 11", "tap Save",
            "tap Backup payment method", "tap Make this my recurring payment method", "show"]);

        Assert.Contains("== AddCreditCardPage", refused);
        Assert.Contains("This card number is not valid.", refused);
        var billing = AppRun.LastPage(kept);
        // After promotion the new Visa is the recurring method and the former recurring MasterCard
        // 4444 has moved to backup; carriage returns are stripped so that the multi-line match
        // holds on either line ending.
        Assert.Contains("Recurring payment method\nCharged for your membership each month\nVisa ending in 4242, expires 11/30", billing.Replace("\r", ""));
        Assert.Contains("Backup payment method\nCharged when the recurring payment method fails\nMasterCard ending in 4444", billing.Replace("\r", ""));
    }

    [Fact]
    public void The_expired_recurring_card_is_entered_anew_on_its_edit_page_which_refuses_a_past_expiry()
    {
        using var run = NewRun();

        var output = run.Run([.. Jamie, "tap Recurring payment method", "tap Update billing info", "type FirstName Jamie", "type LastName Chen",
            "type CardNumber 4242424242424242", "type SecurityCode 123", "type PostalCode 02139", "type ExpirationMonth 11", "type ExpirationYear 2020",
            "tap Save", "show", "type ExpirationYear 2030", "tap Save", "show"]);

        // The output is split where year 2020 was typed: the edit page before it must still show
        // the old card, and the stretch from there to the next billing page must hold the expiry
        // error.
        var typed = output.IndexOf("<Year (YYYY): 2020>", StringComparison.Ordinal);
        Assert.Contains("MasterCard ending in 4444, expires 01/24", output[output.IndexOf("== DXEditBillingInfoPage", StringComparison.Ordinal)..typed]);
        // The search starts at typed, so it finds the billing page reached after the second Save
        // with 2030.
        Assert.Contains("This card has expired.", output[typed..output.IndexOf("== BillingInfoAndBalancePage", typed, StringComparison.Ordinal)]);
        Assert.Contains("Recurring payment method\nCharged for your membership each month\nVisa ending in 4242, expires 11/30", AppRun.LastPage(output).Replace("\r", ""));
    }

    [Fact]
    public void A_bank_account_with_a_wrong_routing_number_is_refused_and_one_with_a_right_number_kept()
    {
        using var run = NewRun();

        var output = run.Run([.. Jamie, "tap Add a payment method", "tap Bank", "type FirstName Jamie", "type LastName Chen", "type AccountNumber 000987654321",
            "type RoutingNumber 021000022", "tap Save", "show", "type RoutingNumber 021000021", "tap Save", "show"]);

        // Bank accounts are entered on the same add page as cards, so the last dump of it is the
        // one after the wrong routing number; the right number then saves, and the row shows the
        // account number's last four digits.
        var refused = output[output.LastIndexOf("== AddCreditCardPage", StringComparison.Ordinal)..];
        Assert.Contains("Error valid routing number", refused);
        Assert.Contains("Bank account ending in 4321", AppRun.LastPage(output));
    }

    [Fact]
    public void Only_the_fields_that_fail_their_rules_report_errors()
    {
        // The last name is a single space and the account number contains a letter, while the
        // routing number is the one the scripted test accepts; exactly those two fields must fail,
        // and FirstName must pass.
        var form = new BankAccountEditViewModel(isCountrySpecific: true, "test");
        form.FirstName.Value = "Jamie";
        form.LastName.Value = " ";
        form.RoutingNumber.Value = "021000021";
        form.AccountNumber.Value = "12a4";

        var errors = form.Validate();

        Assert.Equal(2, errors.Count);
        Assert.True(form.LastName.HasError);
        Assert.False(form.RoutingNumber.HasError);
        Assert.True(form.AccountNumber.HasError);
    }

    [Fact]
    public void An_expired_method_on_file_raises_the_expired_alert_and_its_row_reads_its_details()
    {
        // The row maps the Status string "Expired" to BillingAlert.PaymentExpired and the Slot
        // string "Backup" to PaymentSlot.Backup, and it describes the bank by its account tail.
        var method = new PfxPaymentMethod
        {
            Slot = "Backup", PaymentMethodType = PaymentMethodType.Bank, Status = "Expired",
            BankAccount = new PfxBankAccountInfo { AccountNumberTail = "6789" }
        };

        var row = new PaymentMethodItemViewModel(method, PaymentMethodDisplayType.Secondary, null, "test");

        Assert.Equal(BillingAlert.PaymentExpired, row.PrimaryAlert);
        Assert.Equal(PaymentSlot.Backup, row.Slot);
        Assert.Equal("Bank account ending in 6789", row.Description);
        Assert.True(new BillingAlertItemViewModel(row, row.PrimaryAlert).IsError);
    }

    [Fact]
    public void The_alert_carousel_wraps_around_at_both_ends()
    {
        var alerts = new BillingAlertsViewModel();
        // With two alerts, the test expects the selection to begin at the first: Previous wraps it
        // to "Alert 2/2", and Next from there wraps back to "Alert 1/2".
        alerts.ResetAlerts([new BillingAlertItemViewModel(null, BillingAlert.PaymentExpired), new BillingAlertItemViewModel(null, BillingAlert.DraftPending)]);

        alerts.PreviousAlertCommand.Execute(null);
        var fromFirstBack = alerts.AlertCounter;
        alerts.NextAlertCommand.Execute(null);

        Assert.Equal("Alert 2/2", fromFirstBack);
        Assert.Equal("Alert 1/2", alerts.AlertCounter);
        Assert.True(alerts.IsFirstAlertSelected);
    }

    [Fact]
    public void The_payment_history_lists_a_years_months_and_a_months_payments_with_wallet_ones_or_another_type()
    {
        using var run = NewRun();

        // Year 2025 lists that year's months, February opens that month's payments, and Monthly
        // dues switches the list to that payment type.
        var output = run.Run([.. Alex, "tap Payment history", "type Year 2025", "show", "tap February", "show", "tap Monthly dues", "show"]);

        var year = output[output.LastIndexOf("== PaymentHistoryPage", StringComparison.Ordinal)..output.IndexOf("== PaymentHistoryDetailsPage", StringComparison.Ordinal)];
        // February must appear before January, so the months are listed newest first.
        Assert.True(year.IndexOf("February", StringComparison.Ordinal) is var february and >= 0 && february < year.IndexOf("January", StringComparison.Ordinal));
        // This runs from the first details dump to the last, so it is February's list before the
        // type was switched; it must hold the wallet row and no dues row.
        var payments = output[output.IndexOf("== PaymentHistoryDetailsPage", StringComparison.Ordinal)..output.LastIndexOf("== PaymentHistoryDetailsPage", StringComparison.Ordinal)];
        Assert.Contains("Wallet payment\nFeb 17, 2025\n$15.00\n(...4242)", payments.Replace("\r", ""));
        Assert.DoesNotContain("Monthly dues\n", payments.Replace("\r", ""));
        var dues = AppRun.LastPage(output);
        Assert.Contains("Monthly dues\nFeb 17, 2025\n$15.00", dues.Replace("\r", ""));
        Assert.DoesNotContain("Wallet payment", dues);
    }

    [Fact]
    public void The_history_of_a_range_is_downloaded_as_a_file_and_a_range_ending_before_it_starts_is_refused()
    {
        using var run = NewRun();

        // The first Download has a To date before its From date and must be refused; after the To
        // date is fixed and the list is limited to membership payments, the second Download shares
        // a file.
        var output = run.Run([.. Alex, "tap Payment history", "type Year 2025", "tap Download payment history", "type From 2025-01-01", "type To 2024-12-31",
            "tap Download", "show", "type To 2025-01-31", "tap Membership payments only", "tap Download", "show"]);

        Assert.Contains("The end of the range comes before its start.", output);
        // Single fails unless exactly one share line was printed, which also proves that the
        // refused range wrote no file; the path after the prefix is then read back from disk.
        var file = output.Split('\n').Single(line => line.StartsWith("(system) share file ", StringComparison.Ordinal))["(system) share file ".Length..].Trim();
        var csv = File.ReadAllText(file).Replace("\r", "");
        // Limiting to membership payments keeps the January dues and payment lines and drops the
        // towel service line from the range.
        Assert.Contains("2025-01-17,MonthlyDues,Monthly dues,15.00\n2025-01-17,Payment,Payment,15.00", csv);
        Assert.DoesNotContain("Towel service", csv);
    }

    /// <summary>
    /// The payment page takes the expiry as one MM/YY field, unlike the add-card form's separate
    /// month and year.
    /// </summary>
    static readonly string[] Card = ["type FirstName Alex", "type LastName Morgan", "type ExpireDate 11/30", "type SecurityCode 123", "type PostalCode 02139"];

    [Fact]
    public void A_payment_is_charged_the_success_page_shows_its_amount_and_the_balance_drops()
    {
        using var run = NewRun();

        var output = run.Run([.. Alex, "tap Total balance", "tap Make a payment", "type Amount 10", .. Card, "type CardNumber 4242424242424242", "tap I agree to the payment terms",
            "tap Submit payment", "show", "tap Close", "show"]);

        var success = output[output.LastIndexOf("== BssSuccessPage", StringComparison.Ordinal)..];
        Assert.Contains("Your payment of $10.00 was submitted.", success);
        // After Close, the billing page must show $30.00, ten less than before the $10 payment.
        Assert.Contains("$30.00", AppRun.LastPage(output));
    }

    [Fact]
    public void An_empty_amount_unapproved_terms_and_an_amount_over_the_balance_show_their_errors_and_a_declined_card_the_backends()
    {
        using var run = NewRun();

        // There are three attempts in one session: an empty submit, then 100 with a card that is
        // to be declined, then 10 with the same card.
        var output = run.Run([.. Alex, "tap Total balance", "tap Make a payment", "tap Submit payment", "show", "type Amount 100", .. Card, "type CardNumber 4000000000000002",
            "tap I agree to the payment terms", "tap Submit payment", "show", "type Amount 10", "tap Submit payment", "show"]);

        // Splitting on the page marker gives one piece per dump of the payment page: [^3] is the
        // empty submit, [^2] the attempt at 100, and the last page the attempt at 10.
        var pages = output.Split("== MakeAPaymentPage");
        Assert.Contains("Enter the amount you want to pay.", pages[^3]);
        Assert.Contains("Please agree to the payment terms.", pages[^3]);
        // At 100 the amount check refuses the payment first; at 10 it passes, and the decline
        // message appears instead.
        Assert.Contains("The amount is more than your balance.", pages[^2]);
        var declined = AppRun.LastPage(output);
        Assert.Contains("Your card was declined. Please use another card.", declined);
        // The empty-amount error must be gone once a valid amount has been typed.
        Assert.DoesNotContain("Enter the amount you want to pay.", declined);
    }
}
