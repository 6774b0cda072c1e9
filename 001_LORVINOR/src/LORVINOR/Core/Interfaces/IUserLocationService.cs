namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// The member's location, as the link handlers are given it.
    /// </summary>
    public interface IUserLocationService
    {
    }
}
