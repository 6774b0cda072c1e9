namespace LORVINOR.Core.Models
{
    /// <summary>
    /// The ways a visitor can be taken through onboarding.
    /// </summary>
    public enum OnboardFlow
    {
    }
}
