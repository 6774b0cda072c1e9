namespace LORVINOR.Tests;

/// <summary>
/// Help from the side menu: the FAQ's sections and their pages; a request to support, whose fields are checked before it goes to the backend.
/// </summary>
public class SupportTests
{

    [Fact]
    public void A_member_sends_a_support_request_of_a_type_with_their_details_filled_in()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignInTests.SignIn, "tap Menu", "tap Support request",
            "type RequestType App issue", "type Issue The keytag does not show", "tap Send request", "show"]);

        Assert.Contains("== DXSupportRequestPage: Support request\n<First name: Alex>\n<Last name: Morgan>\n<Email: alex.morgan@example.com>", output);
        Assert.Contains("Support request success message", AppRun.LastPage(output));
    }

    [Fact]
    public void A_request_without_its_type_and_issue_is_not_sent()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignInTests.SignIn, "tap Menu", "tap Support request", "tap Send request", "show", "type Issue The keytag does not show", "show"]);

        Assert.Contains("<Request type: >\nRequired field request type\n<Describe the issue: >\nRequired field issue description\n[Send request]", output);
        // The issue filled in loses its error; the type left empty keeps it.
        Assert.Contains("<Request type: >\nRequired field request type\n<Describe the issue: The keytag does not show>\n[Send request]", AppRun.LastPage(output));
    }

    [Fact]
    public void The_faq_lists_its_sections_and_one_opens_its_page()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignInTests.SignIn, "tap Menu", "tap FAQs", "tap Can I freeze my membership?"]);

        Assert.Contains("== FAQCategoriesPage: FAQs\nHow do I cancel my membership?\nCan I freeze my membership?\nHow do I check in with my keytag?", output);
        Assert.Contains("== FAQCategoryPage: Can I freeze my membership?", AppRun.LastPage(output));
    }
}
