namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// Hands the links that open the app to the link SDK.
    /// </summary>
    public interface IBranchIOService
    {
        void OpenAppWindows();
    }
}
