/*
 * Code-behind for a connection error view; it loads its markup when constructed.
 */
using LORVINOR.Forms.CustomControls;

namespace BradeNor.DX.ReferFriend.Views;

public partial class ReferFriendErrorView : ConnectionErrorView
{
    public ReferFriendErrorView()
    {
        InitializeComponent();
    }
}
