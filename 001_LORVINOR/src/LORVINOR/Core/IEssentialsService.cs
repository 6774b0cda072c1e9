namespace LORVINOR.Core
{
    /// <summary>
    /// The device's essentials the app's helpers use.
    /// </summary>
    public interface IEssentialsService
    {
    }
}
