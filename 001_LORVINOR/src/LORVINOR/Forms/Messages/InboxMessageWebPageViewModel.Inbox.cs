using LORVINOR.Core.Salesforce;

namespace LORVINOR.Forms.Messages
{
    public partial class InboxMessageWebPageViewModel
    {
        /// <summary>
        /// The message's page, loading until the web view says it has loaded.
        /// </summary>
        public InboxMessageWebPageViewModel(InboxMessage message)
        {
            _message = message;
            UrlSource = new UrlWebViewSource { Url = message.Url };
            PageLoadedCommand = new Command<WebNavigatedEventArgs>(PageLoadedHandler);
        }

        public string Subject => _message.Subject;
    }
}
