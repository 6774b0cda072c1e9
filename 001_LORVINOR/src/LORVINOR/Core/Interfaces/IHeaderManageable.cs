namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// Opens the app's content pages by name.
    /// </summary>
    public interface IHeaderManageable
    {
        Task SetCurrentPageAsync(string pageName);
    }
}
