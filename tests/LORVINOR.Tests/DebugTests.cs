namespace LORVINOR.Tests;

/// <summary>
/// The debug pages that an internal build (the IsInternalBuild setting) offers in the side menu of the signed-in home.
/// </summary>
public class DebugTests
{
    static readonly string[] Menu = [.. SignInTests.SignIn, "tap Menu"];

    static AppRun InternalBuild()
    {
        var run = new AppRun();
        run.Environment["LORVINOR_IsInternalBuild"] = "true";
        return run;
    }

    [Fact]
    public void Only_an_internal_build_offers_the_debug_pages()
    {
        using var run = new AppRun();
        Assert.DoesNotContain("Debug", AppRun.LastPage(run.Run([.. Menu, "show"])));
    }

    [Fact]
    public void The_debug_hub_opens_its_pages_http_connection_info_shows_what_the_backend_answered_a_test_link_opens_its_page()
    {
        using var run = InternalBuild();
        var pages = run.Run([.. Menu, "tap Debug", "type screen Common CTA debug", "show", "back",
            "type screen HTTP connection info", "tap Check", "show", "back",
            "type screen Cache", "tap REALM_CLUBS_LIST", "back", "back",
            "type screen Deep links test", "type Search day", "show", "tap Day Pass", "show"]).Split("\n== ");
        Assert.Contains(pages, p => p.StartsWith("CommonCtaDebugPage\n[Hero]\n[CTA template]"));
        var http = pages.Last(p => p.StartsWith("HttpConnectionInfoPage"));
        Assert.Contains("code: ", http);
        Assert.Contains("httpv: 1.1", http);
        Assert.Contains(pages, p => p.StartsWith("CacheDetailsDebugPage: REALM_CLUBS_LIST") && p.Contains("\"Name\":\"Chelsea\""));
        Assert.EndsWith("<Search links: day>\nDay Pass\n--", pages.Last(p => p.StartsWith("DeepLinksTestPage")));
        Assert.StartsWith("DXDayPassInfoPage", pages[^1]);
    }

    [Fact]
    public void An_app_config_setting_edited_and_saved_is_kept_across_a_restart()
    {
        using var run = InternalBuild();
        string[] settings = ["tap Debug", "type screen App config settings"];
        run.Run([.. Menu, .. settings, "tap ReferralProgramGroup", "tap Edit", "type Value Control", "tap Edit", "tap Save"]);
        var page = AppRun.LastPage(run.Run(["tap Menu", .. settings, "show"]));
        Assert.Contains("ReferralProgramGroup\nControl", page);
    }

    [Fact]
    public void The_hub_opens_the_stripe_debug_animations_documents_debug_and_payment_history_generator_pages_and_detail_logging_writes_the_debug_log()
    {
        using var run = InternalBuild();
        var output = run.Run([.. Menu, "tap Debug", "type screen Stripe debug", "back", "type screen Animations", "back", "type screen Documents debug", "back",
            "type screen Payment history generator", "back",
            "type screen Common logs", "tap Detail log", "back", "back", "tap Menu"]);
        Assert.Contains("== StripeDebugPage: Stripe debug\n(switch: off)\nNone\nCustom\n", output);
        Assert.Contains("== AnimationsTestPage: Animations\n[Upgrade successful]\n[Link membership success]\n[Dashboard prepay]\n", output);
        Assert.Contains("== DocumentsDebugPage: Documents debug\n(Mock inbox service: off)\n<Document path: >\n", output);
        Assert.Contains("== PaymentHistoryGeneratorPage: Payment history generator\n<Payment history count: >\n<Amount: >\n", output);
        Assert.Contains("[DBG]", run.Log);
    }

    [Fact]
    public void The_proxy_set_on_the_proxy_page_is_kept_in_the_cache()
    {
        using var run = InternalBuild();
        var output = run.Run([.. Menu, "tap Debug", "type screen Proxy", "type Address 192.0.2.7", "type Port 8888", "back",
            "type screen Cache", "tap Proxy.Address", "back", "tap Proxy.Port"]).Split("\n== ");
        Assert.Contains(output, p => p.StartsWith("CacheDetailsDebugPage: Proxy.Address\n192.0.2.7"));
        Assert.StartsWith("CacheDetailsDebugPage: Proxy.Port\n8888", output[^1]);
    }

    [Fact]
    public void The_feature_toggles_page_lists_the_combined_and_local_flags_and_filters_them_by_name()
    {
        using var run = InternalBuild();
        var pages = run.Run([.. Menu, "tap Debug", "type screen Feature toggles", "show", "type Search perks", "show"]).Split("\n== ");
        Assert.Contains(pages, p => p.StartsWith("FeatureTogglesPage") && p.Contains("HomePageOccupancy\nNewBenefitsTabPerks\nExerciseFrequency\n"));
        Assert.EndsWith("<Search: perks>\nNewBenefitsTabPerks\n--", pages[^1].TrimEnd());
    }

    [Fact]
    public void The_memory_report_button_opens_the_memory_report_which_gets_a_report()
    {
        using var run = InternalBuild();
        var page = AppRun.LastPage(run.Run([.. Menu, "tap Debug", "tap Memory Report", "tap Get report", "show"]));
        Assert.Contains("== MemoryReportDebugPage: Memory report\n[Get report]", page);
    }

    [Fact]
    public void The_common_cta_page_opens_the_cta_template_page_which_lists_each_members_cards_from_the_url_typed()
    {
        using var run = InternalBuild();
        var page = AppRun.LastPage(run.Run([.. Menu, "tap Debug", "type screen Common CTA debug", "tap CTA template",
            $"type Url {run.BackendUri}debug/ctas", "tap Send", "show"]));
        Assert.Contains("[Send]\nNew classes this month\nNew classes this month\n", page);
    }

    [Fact]
    public void The_hero_page_shows_why_the_url_typed_gave_no_heroes()
    {
        using var run = InternalBuild();
        var page = AppRun.LastPage(run.Run([.. Menu, "tap Debug", "type screen Common CTA debug", "tap Hero",
            $"type Url {run.BackendUri}debug/heroes", "tap Send", "show"]));
        Assert.Contains("[Send]\nNot Found", page);
    }

    [Fact]
    public void The_hub_opens_the_border_and_clip_benchmark_pages()
    {
        using var run = InternalBuild();
        var output = run.Run([.. Menu, "tap Debug", "type screen Border benchmark", "back", "type screen Clip benchmark"]);
        Assert.Contains("== BorderBenchmarkPage", output);
        Assert.StartsWith("ClipBenchmarkPage", output.Split("\n== ")[^1]);
    }
}
