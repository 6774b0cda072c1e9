/*
 * Shows a membership contract in a web view. Once a navigation completes, it waits briefly and
 * then turns on the web view's gestures.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using LORVINOR.Tools;
using Microsoft.Extensions.Logging;
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.ContractsAndFiles
{
	public partial class DXMembershipContractWebView : ContentPageBase
    {
        public DXMembershipContractWebView()
        {
            InitializeComponent();
        }

        private async void WebView_OnOnNavigationCompleted(object sender, string e)
        {
            // Gestures are turned on 200 ms after navigation completes, not at the moment the
            // event fires.
            await Task.Delay(TimeSpan.FromMilliseconds(200));
            await WebView.OpenGestures();
        }
    }
}
