/*
 * Fetches club texts by key from the localization manager on every read, so they follow a change
 * of language at run time.
 */
using BradeNor.Resources;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The clubs' texts that the string resources hold by key only.
    /// </summary>
    public static class ClubTexts
    {
        public static string FavoriteClubs => Text(nameof(Strings.FavoriteClubs));

        public static string AddFavoriteClubs => Text(nameof(Strings.AddFavoriteClubs));

        public static string RemoveFromFavorite => Text(nameof(Strings.RemoveFromFavorite));

        public static string UnfavoriteErrorMessageText => Text(nameof(Strings.UnfavoriteErrorMessageText));

        public static string YourHomeClub => Text(nameof(Strings.YourHomeClub));

        public static string SelectAClub => Text(nameof(Strings.SelectAClub));

        /// <summary>
        /// nameof ties each key to a generated resource property, so a renamed or removed resource
        /// fails the build.
        /// </summary>
        static string Text(string key) => LocalizationResourceManager.Instance.GetString(key);
    }
}
