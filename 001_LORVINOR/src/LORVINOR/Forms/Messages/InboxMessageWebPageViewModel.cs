/*
 * View model that shows an inbox message in a web view. When the page appears, it turns the
 * spinner on and asks the message manager to delete the notification about this message. The
 * page-loaded handler turns the spinner off. UrlSource and IsLoading raise change notifications
 * only when their value changes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Core.Salesforce;
using LORVINOR.Models;
using System.Windows.Input;

namespace LORVINOR.Forms.Messages
{
    public partial class InboxMessageWebPageViewModel : ViewModelBase
    {

        readonly InboxMessage _message;

        bool isLoading;
        UrlWebViewSource uRLWebViewSource;

        public UrlWebViewSource UrlSource
        {
            get => uRLWebViewSource;
            set
            {
                if (uRLWebViewSource != value)
                {
                    uRLWebViewSource = value;
                    OnPropertyChanged(nameof(UrlSource));
                }
            }
        }

        public bool IsLoading
        {
            get => isLoading;
            set
            {
                if (isLoading != value)
                {
                    isLoading = value;
                    OnPropertyChanged(nameof(IsLoading));
                }
            }
        }

        public override async void PageAppearing()
        {
            IsLoading = true;
            // The spinner stays on until PageLoadedHandler runs; the delete call does not clear
            // it.
            await MobileServiceMessageManager.Instance.DeleteNotificationAboutAsync(_message.Id);
        }

        public ICommand PageLoadedCommand { get; }

        private void PageLoadedHandler(WebNavigatedEventArgs eventArgs)
        {
            IsLoading = false;
        }

        public ICommand NavigatingCommand { get; }

    
    }
}
