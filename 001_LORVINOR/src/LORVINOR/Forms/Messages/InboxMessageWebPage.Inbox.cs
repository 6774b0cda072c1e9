/*
 * Creates the inbox message page and loads its XAML-defined content.
 */
namespace LORVINOR.Forms.Messages
{
    public partial class InboxMessageWebPage
    {
        public InboxMessageWebPage()
        {
            InitializeComponent();
        }
    }
}
