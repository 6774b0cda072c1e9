namespace LORVINOR.Core
{
    /// <summary>
    /// The app's texts in the member's language.
    /// </summary>
    public interface ILocalizationResourceManager
    {
    }
}
