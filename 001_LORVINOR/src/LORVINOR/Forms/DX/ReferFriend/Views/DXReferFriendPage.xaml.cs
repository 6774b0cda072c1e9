
/*
 * Page code-behind with no logic beyond loading its XAML layout in the constructor.
 */
using LORVINOR.Core.Constants;

using LORVINOR.Forms.DX.ReferFriend.ViewModels;


namespace LORVINOR.Forms.DX.ReferFriend.Views;

public partial class DXReferFriendPage : ContentPageBase
{
	public DXReferFriendPage()
	{
		InitializeComponent();
    }
}
