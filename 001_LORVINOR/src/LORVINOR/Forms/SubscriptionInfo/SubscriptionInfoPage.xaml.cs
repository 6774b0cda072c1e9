
/*
 * Subscription info page; the constructor only builds its XAML-defined layout.
 */
namespace LORVINOR.Forms.SubscriptionInfo
{
    public partial class SubscriptionInfoPage : ContentPageBase
    {
        public SubscriptionInfoPage()
        {
            InitializeComponent();
        }
    }
}
