namespace BradeNor.Resources {
    // The keytag's, check-in history's, guest passes' and the perks' sort's strings, over Strings.resx.
    internal partial class Strings {

        internal static string DXKeytag_Guest_textGreeting => ResourceManager.GetString("DXKeytag_Guest_textGreeting", resourceCulture);

        internal static string DXKeytag_User_textGreeting => ResourceManager.GetString("DXKeytag_User_textGreeting", resourceCulture);

        internal static string KeytagAnalyticsPageName => ResourceManager.GetString("KeytagAnalyticsPageName", resourceCulture);

        internal static string ReferAFriendTitle => ResourceManager.GetString("ReferAFriendTitle", resourceCulture);

        internal static string Member_Keytag_Protect_Keytag_Text1 => ResourceManager.GetString("Member_Keytag_Protect_Keytag_Text1", resourceCulture);

        internal static string Member_Keytag_Protect_Keytag_Text2 => ResourceManager.GetString("Member_Keytag_Protect_Keytag_Text2", resourceCulture);

        internal static string JoinNow => ResourceManager.GetString("JoinNow", resourceCulture);

        internal static string JoinAClubToday => ResourceManager.GetString("JoinAClubToday", resourceCulture);

        internal static string NoCheckInsThisMonth => ResourceManager.GetString("NoCheckInsThisMonth", resourceCulture);

        internal static string CheckInHistoryLoadError => ResourceManager.GetString("CheckInHistoryLoadError", resourceCulture);

        internal static string GuestPassLocked => ResourceManager.GetString("GuestPassLocked", resourceCulture);

        internal static string GuestInvitationPending => ResourceManager.GetString("GuestInvitationPending", resourceCulture);

        internal static string UnlockGuestPass => ResourceManager.GetString("UnlockGuestPass", resourceCulture);

        internal static string Close => ResourceManager.GetString("Close", resourceCulture);

        internal static string ShowGuestBarcode => ResourceManager.GetString("ShowGuestBarcode", resourceCulture);

        internal static string NoKeytagYet => ResourceManager.GetString("NoKeytagYet", resourceCulture);

        internal static string ApplyCommandText => ResourceManager.GetString("ApplyCommandText", resourceCulture);
    }
}
