/*
 * Page code-behind whose constructor only loads the layout defined in its XAML.
 */
using LORVINOR.Forms.DX.ReferFriend.ViewModels;


namespace LORVINOR.Forms.DX.ReferFriend.Views;

public partial class DXMyReferralsPage : ContentPageBase
{
    public DXMyReferralsPage()
	{
		InitializeComponent();
    }
}
