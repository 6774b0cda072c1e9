namespace LORVINOR.Utilities
{
    public static class StringExtensions
    {
        /// <summary>
        /// The text with its first letter in upper case.
        /// </summary>
        public static string UppercaseFirst(this string text) =>
            string.IsNullOrEmpty(text) ? text : char.ToUpper(text[0]) + text[1..];

        public static bool IsNullOrEmpty(this string text) => string.IsNullOrEmpty(text);
    }
}
