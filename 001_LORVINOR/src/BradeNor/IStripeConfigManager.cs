namespace BradeNor;

/// <summary>
/// The Stripe join flow's test settings, which the Stripe debug page edits.
/// </summary>
public interface IStripeConfigManager
{
    /// <summary>
    /// The addresses of the Stripe sign-in the join flow goes through; the flag tells whether the test
    /// settings changed them.
    /// </summary>
    LORVINOR.Models.DTO.PFX.MobileService.StripeDirect.StripeOAuthConfig GetStripeOAuthConfig(out bool isOverridden);

    /// <summary>
    /// Keeps the Stripe sign-in page the join flow reached.
    /// </summary>
    void SetStripeSignInUrl(string url);

    /// <summary>
    /// The Stripe settings the join flow runs with: the test scenario while the test settings are on, else none.
    /// </summary>
    StripeConfigurationResult CurrentStripeConfigurationResult { get; }
}

public record StripeConfigurationResult(StripeConfigurationResponseModel StripeConfigurationResponseModel);

public record StripeConfigurationResponseModel(string CS);
