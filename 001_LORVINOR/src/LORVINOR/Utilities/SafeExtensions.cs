namespace LORVINOR.Utilities
{
    public static class SafeExtensions
    {
        /// <summary>
        /// A value fit to measure with: not a number or infinite counts as 0.
        /// </summary>
        public static double ToSafe(this double value) => double.IsFinite(value) ? value : 0;

        /// <summary>
        /// The value as text; nothing is the empty text.
        /// </summary>
        public static string ToSafe(this object value) => value?.ToString() ?? string.Empty;
    }
}
