namespace LORVINOR.Forms;

/// <summary>
/// The app's texts by their key, in the member's language.
/// </summary>
public static class LanguageExtension
{
    public static string Localize(string key) => BradeNor.Resources.LocalizationResourceManager.Instance.GetString(key);
}
