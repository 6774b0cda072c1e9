namespace BradeNor.Services;

/// <summary>
/// Setters only, with no getters, so these values can be written here but not read back through
/// this class.
/// </summary>
public class StripeConfigManager : IStripeConfigManager
{
    /// <summary>
    /// The test scenario value that means no scenario.
    /// </summary>
    public const string None = "none";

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
