namespace BradeNor.Resources {
    // Booking a session's strings, over Strings.resx.
    internal partial class Strings {

        internal static string NoClassesAvailableTodayTitle => ResourceManager.GetString("NoClassesAvailableTodayTitle", resourceCulture);

        internal static string NoClassesAvailableAtSelectedDateTitle => ResourceManager.GetString("NoClassesAvailableAtSelectedDateTitle", resourceCulture);

        internal static string NoClassesAvailableMessage => ResourceManager.GetString("NoClassesAvailableMessage", resourceCulture);

        internal static string NoClassesAvailableMessageNotToday => ResourceManager.GetString("NoClassesAvailableMessageNotToday", resourceCulture);

        internal static string FavoritesTitle => ResourceManager.GetString("FavoritesTitle", resourceCulture);

        internal static string NoInternetConnectionMessage => ResourceManager.GetString("NoInternetConnectionMessage", resourceCulture);

        internal static string BookASessionTitle => ResourceManager.GetString("BookASessionTitle", resourceCulture);

        internal static string SessionSpotLeftPhrase => ResourceManager.GetString("SessionSpotLeftPhrase", resourceCulture);

        internal static string CantBookClassAvailabilityLater => ResourceManager.GetString("CantBookClassAvailabilityLater", resourceCulture);

        internal static string CantBookClassMessageFormat => ResourceManager.GetString("CantBookClassMessageFormat", resourceCulture);

        internal static string OnTheWaitList => ResourceManager.GetString("OnTheWaitList", resourceCulture);

        internal static string MinBefore => ResourceManager.GetString("MinBefore", resourceCulture);

        internal static string Hour => ResourceManager.GetString("Hour", resourceCulture);

        internal static string Hours => ResourceManager.GetString("Hours", resourceCulture);

        internal static string Before => ResourceManager.GetString("Before", resourceCulture);

        internal static string NoReminderText => ResourceManager.GetString("NoReminderText", resourceCulture);

        internal static string SessionCalendarTitle => ResourceManager.GetString("SessionCalendarTitle", resourceCulture);
    }
}
