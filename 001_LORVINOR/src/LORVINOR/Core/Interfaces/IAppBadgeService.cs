namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// The number on the app's icon.
    /// </summary>
    public interface IAppBadgeService
    {
        Task ClearBadgeAsync();
    }
}
