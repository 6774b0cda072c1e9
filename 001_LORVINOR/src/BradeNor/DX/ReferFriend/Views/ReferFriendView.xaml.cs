/*
 * Scroll view subclass that builds its scrolling content from XAML when constructed.
 */
using LORVINOR.Core;
using LORVINOR.Forms;

namespace BradeNor.DX.ReferFriend.Views;

public partial class ReferFriendView : ExtendedScrollView
{
    public ReferFriendView()
    {
        InitializeComponent();
    }
}
