/*
 * Keeps Stripe settings that are set through write-only properties and reads them back as an OAuth
 * config and an optional test-scenario result. Overrides count only while IsTurnedOn is true:
 * isOverridden also needs a non-empty join flow URL, and CurrentStripeConfigurationResult is null
 * unless a test scenario is set.
 */
namespace BradeNor.Services;

public class StripeConfigManager : IStripeConfigManager
{
    /// <summary>
    /// The test scenario value that means no scenario.
    /// </summary>
    public const string None = "none";

    private string _stripeSignInUrl;

    public LORVINOR.Models.DTO.PFX.MobileService.StripeDirect.StripeOAuthConfig GetStripeOAuthConfig(out bool isOverridden)
    {
        isOverridden = _isTurnedOn && !string.IsNullOrEmpty(_overrideJoinFlowUrl);
        // If SetStripeSignInUrl was never called, the default sign-in URL is used; the connect URL
        // is always the fixed host.
        return new() { SignInPageUrl = _stripeSignInUrl ?? "connect.stripe.com/oauth", StripeConnectUrl = "connect.stripe.com" };
    }

    public void SetStripeSignInUrl(string url) => _stripeSignInUrl = url;

    /// <summary>
    /// Example: with IsTurnedOn true and StripeTestScenario set to "x", this wraps "x" in a new
    /// result, while an empty scenario gives null.
    /// </summary>
    public StripeConfigurationResult CurrentStripeConfigurationResult =>
        _isTurnedOn && !string.IsNullOrEmpty(_stripeTestScenario) ? new(new(_stripeTestScenario)) : null;

    private bool _isTurnedOn;
    private string? _overrideJoinFlowUrl;
    private string? _stripeTestScenario;

    public bool IsTurnedOn
    {
        set => _isTurnedOn = value;
    }

    public string? OverrideJoinFlowUrl
    {
        set => _overrideJoinFlowUrl = value;
    }

    public string? StripeTestScenario
    {
        set => _stripeTestScenario = value;
    }
}
