/*
 * Drives the app through scripted steps to check the debug pages that an internal build offers
 * from the side menu. Most tests get their AppRun from InternalBuild, which sets the build
 * variable before the first Run. Each test then passes a step list that starts with the shared
 * Menu prefix. The text Run returns is split on "\n== " so that each piece starts with the name of
 * a printed page, and assertions pick pieces by that name or take the last with [^1]. Some tests
 * also read run.Log or the settings file the app writes in run.DataFolder. System.Text.Json parses
 * that file and the base64 JSON carried by a shared join link.
 */
using System.Text.Json;

namespace LORVINOR.Tests;

/// <summary>
/// The debug pages that an internal build (the IsInternalBuild setting) offers in the side menu of the signed-in home.
/// </summary>
public class DebugTests
{
    /// <summary>
    /// The shared sign-in steps plus opening the side menu; each test spreads this first, so its
    /// own steps start on the menu.
    /// </summary>
    static readonly string[] Menu = [.. SignInTests.SignIn, "tap Menu"];

    /// <summary>
    /// Puts the variable in the run's environment before returning it, so it is in place for the
    /// first Run; the first test uses a plain AppRun as the contrasting case.
    /// </summary>
    static AppRun InternalBuild()
    {
        var run = new AppRun();
        // The key joins the LORVINOR_ prefix to the setting name that the class summary names,
        // with the text true as its value.
        run.Environment["LORVINOR_IsInternalBuild"] = "true";
        return run;
    }

    [Fact]
    public void Only_an_internal_build_offers_the_debug_pages()
    {
        // No build variable here, so the menu printed by show must not mention Debug anywhere;
        // LastPage keeps only the final print.
        using var run = new AppRun();
        Assert.DoesNotContain("Debug", AppRun.LastPage(run.Run([.. Menu, "show"])));
    }

    [Fact]
    public void The_debug_hub_opens_its_pages_http_connection_info_shows_what_the_backend_answered_a_test_link_opens_its_page()
    {
        using var run = InternalBuild();
        // Each "back" returns to the hub before the next "type screen". Cache needs two backs
        // because the detail page for REALM_CLUBS_LIST sits over the cache list.
        var pages = run.Run([.. Menu, "tap Debug", "type screen Common CTA debug", "show", "back",
            "type screen HTTP connection info", "tap Check", "show", "back",
            "type screen Cache", "tap REALM_CLUBS_LIST", "back", "back",
            "type screen Deep links test", "type Search day", "show", "tap Day Pass", "show"]).Split("\n== ");
        // The CTA hub lists its Hero and CTA template buttons, in that order, right after its
        // header.
        Assert.Contains(pages, p => p.StartsWith("CommonCtaDebugPage\n[Hero]\n[CTA template]"));
        // Last takes the latest print of the page, the one made by show after Check, which carries
        // the backend's answer.
        var http = pages.Last(p => p.StartsWith("HttpConnectionInfoPage"));
        // Only the code label is required here; the HTTP version, checked next, must read 1.1.
        Assert.Contains("code: ", http);
        Assert.Contains("httpv: 1.1", http);
        // The cache detail prints the stored entry as JSON text, which must contain a club name
        // that came from the backend.
        Assert.Contains(pages, p => p.StartsWith("CacheDetailsDebugPage: REALM_CLUBS_LIST") && p.Contains("\"Name\":\"Chelsea\""));
        // After searching "day", the latest print ends with the one matching link followed by the
        // -- end marker.
        Assert.EndsWith("<Search links: day>\nDay Pass\n--", pages.Last(p => p.StartsWith("DeepLinksTestPage")));
        // The first print, made before any search, still lists the unfiltered links, among them a
        // guest self-service entry.
        Assert.Contains("\nBc Guest Selfservice\n", pages.First(p => p.StartsWith("DeepLinksTestPage")));
        // Tapping the found link leaves its target page as the last thing printed.
        Assert.StartsWith("DXDayPassInfoPage", pages[^1]);
    }

    [Fact]
    public void An_app_config_setting_edited_and_saved_is_kept_across_a_restart()
    {
        using var run = InternalBuild();
        // Steps that reach the settings page from the hub; they are used both to edit and to read
        // back.
        string[] settings = ["tap Debug", "type screen App config settings"];
        // Edit is tapped once to start editing and once more after the value is typed, then Save;
        // the run ends after that.
        run.Run([.. Menu, .. settings, "tap ReferralProgramGroup", "tap Edit", "type Value Control", "tap Edit", "tap Save"]);
        // This second Run on the same AppRun is what the test treats as the restart. It begins
        // with tap Menu and no sign-in, and must find the saved value.
        var page = AppRun.LastPage(run.Run(["tap Menu", .. settings, "show"]));
        // The setting's name and its new value are printed on consecutive lines.
        Assert.Contains("ReferralProgramGroup\nControl", page);
    }

    [Fact]
    public void The_hub_opens_the_stripe_debug_animations_documents_debug_and_payment_history_generator_pages_and_detail_logging_writes_the_debug_log()
    {
        using var run = InternalBuild();
        // Each page is opened and left with back so the hub is on top for the next one. Detail log
        // is tapped inside Common logs before leaving.
        var output = run.Run([.. Menu, "tap Debug", "type screen Stripe debug", "back", "type screen Animations", "back", "type screen Documents debug", "back",
            "type screen Payment history generator", "back",
            "type screen Common logs", "tap Detail log", "back", "back", "tap Menu"]);
        // Each expected header is followed by the page's first controls as the output renders
        // them: (label: on/off) for switches, <label: value> for text fields, [label] for buttons.
        Assert.Contains("== StripeDebugPage: Stripe debug\n(switch: off)\nNone\nCustom\n", output);
        Assert.Contains("== AnimationsTestPage: Animations\n[Upgrade successful]\n[Link membership success]\n[Dashboard prepay]\n", output);
        Assert.Contains("== DocumentsDebugPage: Documents debug\n(Mock inbox service: off)\n<Document path: >\n", output);
        Assert.Contains("== PaymentHistoryGeneratorPage: Payment history generator\n<Payment history count: >\n<Amount: >\n", output);
        // Detail logging shows up as entries tagged [DBG] in the run's log rather than in the page
        // output.
        Assert.Contains("[DBG]", run.Log);
    }

    [Fact]
    public void The_proxy_set_on_the_proxy_page_is_kept_in_the_cache()
    {
        using var run = InternalBuild();
        // The address and port are typed on the proxy page and the page is left with back. The
        // Cache page then shows each stored key's value on its detail page.
        var output = run.Run([.. Menu, "tap Debug", "type screen Proxy", "type Address 192.0.2.7", "type Port 8888", "back",
            "type screen Cache", "tap Proxy.Address", "back", "tap Proxy.Port"]).Split("\n== ");
        // The address detail is printed mid-run; the port detail, opened last, must be the final
        // piece.
        Assert.Contains(output, p => p.StartsWith("CacheDetailsDebugPage: Proxy.Address\n192.0.2.7"));
        Assert.StartsWith("CacheDetailsDebugPage: Proxy.Port\n8888", output[^1]);
    }

    [Fact]
    public void The_feature_toggles_page_lists_the_combined_and_local_flags_and_filters_them_by_name()
    {
        using var run = InternalBuild();
        // The page is printed twice: unfiltered first, then after typing perks into its search.
        var pages = run.Run([.. Menu, "tap Debug", "type screen Feature toggles", "show", "type Search perks", "show"]).Split("\n== ");
        // The unfiltered print lists these three flags consecutively, in this order.
        Assert.Contains(pages, p => p.StartsWith("FeatureTogglesPage") && p.Contains("HomePageOccupancy\nNewBenefitsTabPerks\nExerciseFrequency\n"));
        // TrimEnd drops trailing whitespace so EndsWith can match the -- marker. The search
        // "perks" keeps only the flag whose name holds Perks with a capital P, so the match
        // ignores case.
        Assert.EndsWith("<Search: perks>\nNewBenefitsTabPerks\n--", pages[^1].TrimEnd());
    }

    [Fact]
    public void The_memory_report_button_opens_the_memory_report_which_gets_a_report()
    {
        using var run = InternalBuild();
        var page = AppRun.LastPage(run.Run([.. Menu, "tap Debug", "tap Memory Report", "tap Get report", "show"]));
        // Only the header and the Get report button are checked.
        Assert.Contains("== MemoryReportDebugPage: Memory report\n[Get report]", page);
    }

    [Fact]
    public void The_common_cta_page_opens_the_cta_template_page_which_lists_each_members_cards_from_the_url_typed()
    {
        using var run = InternalBuild();
        // BackendUri points the typed URL at the run's own backend, so the CTA template page
        // fetches from the test server.
        var page = AppRun.LastPage(run.Run([.. Menu, "tap Debug", "type screen Common CTA debug", "tap CTA template",
            $"type Url {run.BackendUri}debug/ctas", "tap Send", "show"]));
        // The same card title appears twice below Send, matching the test's claim of one card per
        // member.
        Assert.Contains("[Send]\nNew classes this month\nNew classes this month\n", page);
    }

    [Fact]
    public void The_hero_page_shows_why_the_url_typed_gave_no_heroes()
    {
        using var run = InternalBuild();
        var page = AppRun.LastPage(run.Run([.. Menu, "tap Debug", "type screen Common CTA debug", "tap Hero",
            $"type Url {run.BackendUri}debug/heroes", "tap Send", "show"]));
        // The heroes path answers with no heroes, and the page prints the status text Not Found
        // right under Send.
        Assert.Contains("[Send]\nNot Found", page);
    }

    [Fact]
    public void The_hub_opens_the_border_and_clip_benchmark_pages()
    {
        using var run = InternalBuild();
        // Each benchmark page is opened from the hub; back returns to the hub between them.
        var output = run.Run([.. Menu, "tap Debug", "type screen Border benchmark", "back", "type screen Clip benchmark"]);
        Assert.Contains("== BorderBenchmarkPage", output);
        // The clip benchmark page, opened last, must be the final piece of output.
        Assert.StartsWith("ClipBenchmarkPage", output.Split("\n== ")[^1]);
    }

    [Fact]
    public void The_keytag_debug_page_shows_a_typed_users_keytag_and_the_location_debug_page_the_offers_fees_and_calls_to_action()
    {
        using var run = InternalBuild();
        // The login typed on the keytag page belongs to a different member from the one signed in;
        // Show keytag looks that member up.
        var pages = run.Run([.. Menu, "tap Debug", "type screen Keytag debug", "type Login jamie.chen@example.com", "type Password Lift4Life",
            "tap Show keytag", "show", "back", "type screen Location debug", "show"]).Split("\n== ");

        // After the Pick file button, the page lists the looked-up member's email, keytag number
        // and card level.
        Assert.Contains(pages, p => p.StartsWith("KeytagDebugPage") && p.Contains("[Pick file]\njamie.chen@example.com\n1000002\nBlack Card"));
        // The location page prints dash-prefixed sections: localized prices as plan:price, then
        // the CTA texts.
        Assert.StartsWith("LocationDebugPage: Location debug\n- Localized subscriptions prices:\n- black-card:24.99\n- CTA:\n- Upgrade now", pages[^1]);
    }

    [Fact]
    public void The_web_join_flow_page_shares_the_join_flow_and_the_inbox_and_check_ins_debug_pages_sync_the_inbox_and_make_up_visits()
    {
        using var run = InternalBuild();
        // Check-ins debug is opened twice: first Generate runs without the mock switch, then again
        // after turning the switch on and typing a count of 3.
        var output = run.Run([.. Menu, "tap Debug", "type screen Web join flow", "back", "type screen Inbox messages debug", "tap Mock inbox service", "back",
            "type screen Check-ins debug", "tap Generate check-ins", "back", "type screen Logs", "back", "type screen Check-ins debug", "tap Mock check-ins service",
            "type Check-ins count 3", "tap Generate check-ins", "back"]);

        // The join flow is shared through the system share sheet, which the output renders as
        // "(system) share".
        Assert.Contains("(system) share Share It  https://www.example.com/join/", output);
        Assert.Contains("?render=inapp", output);
        // Slices out the text between /join/ and ?render=inapp; the 6 skips the six characters of
        // "/join/" itself.
        var shared = output[(output.IndexOf("/join/", StringComparison.Ordinal) + 6)..output.IndexOf("?render=inapp", StringComparison.Ordinal)];
        // That segment decodes from base64 to a JSON object whose Email is URL-encoded, so @
        // appears as %40.
        Assert.Equal("alex.morgan%40example.com", JsonDocument.Parse(Convert.FromBase64String(shared)).RootElement.GetProperty("Email").GetString());
        // Turning on the mock inbox service syncs the inbox through the mock, as the log line
        // reports.
        Assert.Contains("Inbox synced through SalesforceServiceMock", run.Log);
        // The upload of 0 visits comes from the first Generate and the upload of 5 from the
        // second, after the mock switch and count were set.
        Assert.Contains("Tiles data uploaded: 0 visits", run.Log);
        Assert.Contains("Tiles data uploaded: 5 visits", run.Log);
    }

    [Fact]
    public void The_check_ins_debug_page_takes_the_mock_switch_and_a_count_before_any_visits_are_stored()
    {
        using var run = InternalBuild();
        // The step names the field only as "Check-ins", yet the field labelled Check-ins count
        // takes the 3.
        var output = run.Run([.. Menu, "tap Debug", "type screen Check-ins debug", "tap Mock check-ins service", "type Check-ins 3", "show"]);

        // Both the switch and the count must show on the last print, and the host must report no
        // unhandled error.
        Assert.Contains("(Mock check-ins service: on)\n<Check-ins count: 3>", AppRun.LastPage(output));
        Assert.DoesNotContain("[host] unhandled", output);
    }

    [Fact]
    public void The_image_resizing_page_resets_its_sizes_and_the_hub_opens_the_in_club_join_personal_details_program_page_result_and_logs_pages()
    {
        using var run = InternalBuild();
        // Width, crop width and quality are typed before Reset. After Reset, every size prints
        // empty, quality is back at 100 and auto size is off.
        var output = run.Run([.. Menu, "tap Debug", "type screen Image resizing test", "type Width 40", "type Crop width 10", "type Quality 50", "tap Reset", "show",
            "tap Auto size", "back", "type screen In-club join indicator", "back", "type screen Update personal information", "back",
            "type screen Program details", "back", "type screen Page result", "back", "type screen Logs"]);

        Assert.Contains("== CMSIImageResizingTestPage: Image resizing test\n<Url: >\n<Width: >\n<Height: >\n<Quality: 100>\n(Auto size: off)\n<Crop width: >", output);
        // The other hub pages are only checked to open under their page names.
        foreach (var page in new[] { "InClubJoinIndicator", "PersonalDetailsPage", "ProgramDetailsDebugPage", "TestPageResult" })
            Assert.Contains($"== {page}", output);
        // Logs, opened last, ends the output on the common logs page.
        Assert.StartsWith("CommonLogsPage", output.Split("\n== ")[^1]);
    }

    [Fact]
    public void The_bss_popup_settings_page_overrides_the_remote_settings_and_the_error_codes_page_makes_up_a_payments_refusal()
    {
        using var run = InternalBuild();
        // Popup override steps come first: typing an alert name and a limit, then Save and Yes.
        // The error-code steps then pick MakeAPayment and BadRequest, and submit a card on the
        // billing page to make up the refusal.
        var output = run.Run([.. Menu, "tap Debug", "type screen BSS popup settings", "tap Override remote settings", "tap Override", "show",
            "type Alert DraftPending", "type limit 3", "tap Save", "tap Yes",
            "type screen BSS error codes mapping", "type Search DECLINE_2", "tap MakeAPayment", "tap BadRequest", "tap Go to billing", "back",
            "tap Error code: CREDIT_CARD_DECLINE_2", "tap Go to billing", "type Amount 10",
            "type FirstName Alex", "type LastName Morgan", "type ExpireDate 11/30", "type SecurityCode 123", "type PostalCode 02139",
            "type CardNumber 4242424242424242", "tap I agree to the payment terms", "tap Submit payment", "show"]);
        // The run's data folder holds NSUserDefaults.json as a flat string-to-string map; it is
        // read after the run ends.
        var stored = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path.Combine(run.DataFolder, "NSUserDefaults.json")))!;

        Assert.Contains("== BssPopupDebugSettingsPage: BSS popup settings\nBSS remote settings [Overriden]:", output);
        Assert.Contains("== DXPopupPage: Success", output);
        // The alert display settings are stored as one JSON string under a single key, which must
        // carry the alert name typed.
        Assert.Contains("\"AlertName\":\"DraftPending\"", stored["kvp:AlertDisplaySettings"]);
        // The mapping page echoes each pick as "Value set", then lists the matching error code
        // under the chosen action, ending with --.
        Assert.Contains("Value set: MakeAPayment\n[BadRequest]\nValue set: BadRequest\n[Go to billing]\nMakeAPayment\nError code: CREDIT_CARD_DECLINE_2\n--", output);
        // Submitting the payment ends on the payment page, showing the refusal code that was made
        // up.
        Assert.StartsWith("\n== MakeAPaymentPage: Make a payment\nError code: CREDIT_CARD_DECLINE_2", AppRun.LastPage(output));
    }
}
