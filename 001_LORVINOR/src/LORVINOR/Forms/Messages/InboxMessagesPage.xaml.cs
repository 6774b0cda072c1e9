/*
 * Inbox messages page whose constructor only loads its XAML-defined layout through
 * InitializeComponent.
 */
using Microsoft.Extensions.DependencyInjection;
using BradeNor.DX.Messages.Models;

namespace LORVINOR.Forms.Messages
{
    public partial class InboxMessagesPage : ContentPageBase
    {
        public InboxMessagesPage()
        {
            InitializeComponent();
        }
    }
}
