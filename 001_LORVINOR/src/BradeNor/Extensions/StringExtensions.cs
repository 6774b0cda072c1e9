using BradeNor.Resources;

namespace BradeNor.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// The app's text for a resource id; text that is no resource id stays as it is.
        /// </summary>
        public static string GetLocalizedString(this string resourceId) =>
            resourceId is null ? null : Strings.ResourceManager.GetString(resourceId) ?? resourceId;

        public static bool IsNullOrWhiteSpace(this string value) => string.IsNullOrWhiteSpace(value);
    }
}
