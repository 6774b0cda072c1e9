namespace LORVINOR.Utilities
{
    public static class StringHelper
    {
        /// <summary>
        /// The count with the word, which takes an "s" unless the count is one: "1 piece", "3 pieces".
        /// </summary>
        public static string PluralizeSimple(int count, string word) => $"{count} {word}{(count == 1 ? "" : "s")}";
    }
}
