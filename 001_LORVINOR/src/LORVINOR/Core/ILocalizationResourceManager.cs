namespace LORVINOR.Core
{
    /// <summary>
    /// The app's texts in the member's language.
    /// </summary>
    public interface ILocalizationResourceManager
    {
        /// <summary>
        /// The text of the key in the member's language; the key itself when there is none.
        /// </summary>
        string GetString(string key);
    }
}
