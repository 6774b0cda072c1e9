namespace LORVINOR.Core
{
    /// <summary>
    /// Which of the app's features are on for the member.
    /// </summary>
    public interface IFeatureAvailability
    {
    }

    public class FeatureAvailability : IFeatureAvailability
    {
    }
}
