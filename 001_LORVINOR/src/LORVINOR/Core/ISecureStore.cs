namespace LORVINOR.Core
{
    /// <summary>
    /// The device's secure storage, where the member's credentials are kept.
    /// </summary>
    public interface ISecureStore
    {
        void RemoveAll();
    }
}
