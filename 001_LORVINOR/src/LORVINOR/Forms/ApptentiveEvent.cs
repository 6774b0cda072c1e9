/*
 * Names the feedback events, plus the parts and keys from which analytics event names and feedback
 * data are built.
 */
namespace LORVINOR.Forms
{
    /// <summary>
    /// The events the app engages the feedback SDK with.
    /// </summary>
    public enum ApptentiveEvent
    {
        /// <summary>
        /// Members have no explicit values, so their numbers follow this order; inserting one
        /// renumbers all that follow.
        /// </summary>
        black_card_guest_pass_link_membership_continue_button_tapped,
        guest_pass_billing_tap,
        guest_pass_invite_error,
        guest_pass_invite_success,
        guest_pass_message_billing_edit,
        member_guest_pass_add_annual_membership_tapped,
        member_guest_pass_barcode_view_edit,
        member_guest_pass_confirmation_delete_button_tapped,
        member_guest_pass_delete_button_tapped,
        member_guest_pass_delete_guest,
        member_guest_pass_invite_guest,
        member_guest_pass_link_share_close,
        member_guest_pass_swipe_button_tapped,
        member_guest_pass_swipe_unlock_button_tapped,
        member_guest_pass_unlock_barcode_tapped,
        member_promotional_guest_pass_cancel_button_tapped,
        membership_way_to_rock_tab_tapped
    }

    /// <summary>
    /// The names of the app's analytics events, put together from these parts.
    /// </summary>
    public static class FirebaseEventIds
    {
        /// <summary>
        /// Prefixes end and suffixes start with an underscore, so Popup + guestPassDelete + primary
        /// gives popup_guest_pass_delete_primary.
        /// </summary>
        public const string Trainer = "trainer_";
        public const string Popup = "popup_";
        public const string guestPassDelete = "guest_pass_delete";
        public const string guestPassShare = "guest_pass_share";
        public const string guestBarcodeDelete = "guest_barcode_delete";
        public const string primary = "_primary";
        public const string secondary = "_secondary";
    }

    /// <summary>
    /// Fixed key names, error and type.
    /// </summary>
    public static class ApptentiveKeys
    {
        public const string ErrorKey = "error";

        public const string TypeKey = "type";
    }
}
