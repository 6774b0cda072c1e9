using LORVINOR.Core.Services.Analytics;
using Microsoft.Extensions.DependencyInjection;
using LORVINOR.Core.Managers;
using BradeNor.DX.Messages.Models;
using BradeNor.MAUI;
using CommunityToolkit.Maui.Core.Extensions;

namespace LORVINOR.Forms.Messages
{
    public partial class InboxMessagesPage : ContentPageBase
    {
        /// <summary>
        /// Inbox page that lists marketing messages.
        /// </summary>
        public InboxMessagesPage()
        {
            InitializeComponent();
        }
    }
}
