using Foundation;
using Microsoft.Extensions.DependencyInjection;
using Serilog;

namespace LORVINOR.Core.Salesforce
{
    /// <summary>
    /// The marketing service's common part: its one instance, whether the marketing SDK started configured
    /// (the SDK's start tells it, MCInitializeComplete), and the member's inbox its in-app messages show.
    /// </summary>
    public abstract class SalesforceServiceBase : NSObject
    {
        protected const string InitializeCompleteMessage = "MCInitializeComplete";

        protected static SalesforceServiceBase instance;

        protected EventHandler<AppInboxStateChangedEventArgs> appInboxStateChanged;

        /// <summary>
        /// Whether the marketing SDK's last start found its configuration complete.
        /// </summary>
        protected bool inCloudConfigured;

        protected SalesforceServiceBase() => InitializeMarketingCloudAsync();

        /// <summary>
        /// The marketing inbox is there when the app's settings name the inbox's app.
        /// </summary>
        protected bool IsInboxAvailable => !string.IsNullOrEmpty(SalesforceConst.PFInboxAppId);

        protected MarketingInbox Inbox { get; } = new();

        /// <summary>
        /// Listens for the marketing SDK's start, which tells whether it is configured.
        /// </summary>
        protected void InitializeMarketingCloudAsync() =>
            MessagingCenter.Subscribe<object, bool>(this, InitializeCompleteMessage, (_, configured) =>
            {
                inCloudConfigured = configured;
                Log.Information("Marketing service: the marketing SDK started, configured {Configured}", configured);
            });

        /// <summary>
        /// Shows the in-app message of that id, on the platform.
        /// </summary>
        protected abstract void NativeShowInAppMessage(string messageId);
    }

    /// <summary>
    /// The member's inbox of messages, as the marketing service shows it.
    /// </summary>
    public class MarketingInbox
    {
        public void ShowInbox()
        {
            var services = LORVINOR.Forms.MauiProgram.Services;
            _ = services.GetRequiredService<LORVINOR.Forms.INavigationService>().PushOnCurrent(new LORVINOR.Forms.Messages.InboxMessagesPage
            {
                BindingContext = ActivatorUtilities.CreateInstance<BradeNor.DX.Messages.Models.InboxMessagesViewModel>(services)
            });
        }
    }
}
