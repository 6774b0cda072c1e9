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

        /// <summary>
        /// The text of the key, with the arguments put in its places.
        /// </summary>
        string T(string key, params object[] args) => string.Format(GetString(key) ?? key, args);
    }
}
