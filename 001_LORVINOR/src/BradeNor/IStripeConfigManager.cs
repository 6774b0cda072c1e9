namespace BradeNor;

/// <summary>
/// The Stripe join flow's test settings, which the Stripe debug page edits.
/// </summary>
public interface IStripeConfigManager
{
}
