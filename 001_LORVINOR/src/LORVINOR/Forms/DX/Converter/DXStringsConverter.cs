using LORVINOR.Core;

namespace LORVINOR.Forms.DX.Converter
{
    /// <summary>
    /// A text key in the member's language.
    /// </summary>
    public class DXStringsConverter
    {
        public static DXStringsConverter Instance { get; } = new();

        public string Convert(string key, ILocalizationResourceManager languageManager) => languageManager?.GetString(key) ?? key;
    }
}
