
/*
 * Success page after a digital upgrade; it builds its XAML layout first, then binds a new
 * DigitalUpgradeToMemberSuccessViewModel as its context.
 */
namespace LORVINOR.Forms.Upgrade
{
    public partial class DigitalUpgradeToMemberSuccessPage : LORVINOR.Forms.ContentPageBase
    {
        public DigitalUpgradeToMemberSuccessPage()
        {
            InitializeComponent();
            BindingContext = new DigitalUpgradeToMemberSuccessViewModel();
        }
    }
}
