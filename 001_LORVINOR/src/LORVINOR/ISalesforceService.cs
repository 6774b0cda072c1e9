using LORVINOR.Core;

namespace LORVINOR
{
    /// <summary>
    /// The marketing service (the marketing SDK's push, inbox and in-app messages), as the app's services resolve it.
    /// </summary>
    public interface ISalesforceService
    {
        /// <summary>
        /// Raised when the marketing inbox's messages change.
        /// </summary>
        event EventHandler<AppInboxStateChangedEventArgs> AppInboxStateChanged;

        /// <summary>
        /// Shows the marketing inbox's messages.
        /// </summary>
        void ShowInAppMessage();
    }
}
