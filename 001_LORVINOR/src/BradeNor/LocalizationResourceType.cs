namespace BradeNor
{
    /// <summary>
    /// What kind of text a localization key names.
    /// </summary>
    public enum LocalizationResourceType
    {
        Normal
    }

    public static class GrammarExtensions
    {
        /// <summary>
        /// The text with the line breaks its resource writes as "\n" made line breaks.
        /// </summary>
        public static string FormatGrammar(this string text) => text?.Replace("\\n", Environment.NewLine);
    }
}
