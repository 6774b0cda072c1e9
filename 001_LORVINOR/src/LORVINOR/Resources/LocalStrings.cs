/*
 * Exposes the guest pass pages' texts. Each property looks up the resource whose name equals its
 * own through the string resource manager on every read. The text therefore follows the current UI
 * culture at that moment, and a property whose resource is missing returns null.
 */
using BradeNor.Resources;

namespace LORVINOR.Resources
{
    /// <summary>
    /// The guest pages' texts, in the member's language.
    /// </summary>
    public static class LocalStrings
    {
        /// <summary>
        /// The key comes from nameof, so renaming a property also changes the resource it reads;
        /// the property name and the resource name must stay equal.
        /// </summary>
        public static string AddFlow => Strings.ResourceManager.GetString(nameof(AddFlow));

        public static string AlertChooseMembership => Strings.ResourceManager.GetString(nameof(AlertChooseMembership));

        public static string ErrorBlackCardPromotionalGuestPass => Strings.ResourceManager.GetString(nameof(ErrorBlackCardPromotionalGuestPass));

        public static string GuestPassBillingMessageBody => Strings.ResourceManager.GetString(nameof(GuestPassBillingMessageBody));

        public static string GuestPassBillingMessageTitle => Strings.ResourceManager.GetString(nameof(GuestPassBillingMessageTitle));

        public static string InfoGuestPassPromotional => Strings.ResourceManager.GetString(nameof(InfoGuestPassPromotional));

        public static string InfoMessageTryAgain => Strings.ResourceManager.GetString(nameof(InfoMessageTryAgain));

        public static string Resolve => Strings.ResourceManager.GetString(nameof(Resolve));

        /// <summary>
        /// Cancel is looked up by name here, while the translation keys reach their cancel text
        /// through the generated Strings.Cancel property.
        /// </summary>
        public static string Cancel => Strings.ResourceManager.GetString(nameof(Cancel));

        public static string Confirmation => Strings.ResourceManager.GetString(nameof(Confirmation));

        public static string Delete => Strings.ResourceManager.GetString(nameof(Delete));

        public static string ErrorDeleteUser => Strings.ResourceManager.GetString(nameof(ErrorDeleteUser));

        public static string ErrorGeneric => Strings.ResourceManager.GetString(nameof(ErrorGeneric));

        public static string GuestPassMaxAlertMessage => Strings.ResourceManager.GetString(nameof(GuestPassMaxAlertMessage));

        public static string GuestPassType => Strings.ResourceManager.GetString(nameof(GuestPassType));

        public static string InitializingShare => Strings.ResourceManager.GetString(nameof(InitializingShare));

        public static string InviteNewGuest => Strings.ResourceManager.GetString(nameof(InviteNewGuest));

        public static string OpeningAddGuestPass => Strings.ResourceManager.GetString(nameof(OpeningAddGuestPass));

        public static string ServiceMessageErrorGuestPass => Strings.ResourceManager.GetString(nameof(ServiceMessageErrorGuestPass));

        public static string ShareFlow => Strings.ResourceManager.GetString(nameof(ShareFlow));

        public static string ShareGuestPassAddError => Strings.ResourceManager.GetString(nameof(ShareGuestPassAddError));

        public static string ShareGuestPassAddResult => Strings.ResourceManager.GetString(nameof(ShareGuestPassAddResult));

        public static string ShareGuestPassBody => Strings.ResourceManager.GetString(nameof(ShareGuestPassBody));

        public static string ShareGuestPassSubject => Strings.ResourceManager.GetString(nameof(ShareGuestPassSubject));

        /// <summary>
        /// Short labels such as Yes, Close and Delete follow the same by-name lookup, so each needs
        /// a resource of exactly that name.
        /// </summary>
        public static string Yes => Strings.ResourceManager.GetString(nameof(Yes));

        public static string ShowGuestBarcode => Strings.ResourceManager.GetString(nameof(ShowGuestBarcode));

        public static string UnlockGuestPass => Strings.ResourceManager.GetString(nameof(UnlockGuestPass));

        public static string Close => Strings.ResourceManager.GetString(nameof(Close));

        public static string NoGuestsYet => Strings.ResourceManager.GetString(nameof(NoGuestsYet));

        public static string GuestPassUnlockEmailSent => Strings.ResourceManager.GetString(nameof(GuestPassUnlockEmailSent));

        public static string SendGuestPassUnlockEmailQuestion => Strings.ResourceManager.GetString(nameof(SendGuestPassUnlockEmailQuestion));

        public static string BlackCardGuestType => Strings.ResourceManager.GetString(nameof(BlackCardGuestType));

        public static string GuestPassesOf => Strings.ResourceManager.GetString(nameof(GuestPassesOf));
    }
}
