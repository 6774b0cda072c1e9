namespace LORVINOR.Core
{
    public static class StringMergeExtensions
    {
        /// <summary>
        /// The text with the values in its {0}, {1}... places; a text without places stays as it is.
        /// </summary>
        public static string MergeLiteral(this string text, params object[] values) => text is null ? null : string.Format(text, values);
    }
}
