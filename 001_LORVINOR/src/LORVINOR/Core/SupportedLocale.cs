namespace LORVINOR.Core
{
    /// <summary>
    /// The languages the app's texts come in.
    /// </summary>
    public enum SupportedLocale
    {
        en,
        es,
    }

    /// <summary>
    /// Texts the content service sends for the member's region, over the app's own.
    /// </summary>
    public class CMSResources
    {
    }
}
