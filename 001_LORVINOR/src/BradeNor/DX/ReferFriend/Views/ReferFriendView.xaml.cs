using LORVINOR.Core;
using LORVINOR.Core.ImageCaching;
using LORVINOR.Core.Services.BrowserOpenerService;
using LORVINOR.Core.Services.Guide;
using LORVINOR.Forms;
using BradeNor.Dependency;
using BradeNor.ImageCaching;

namespace BradeNor.DX.ReferFriend.Views;

public partial class ReferFriendView : ExtendedScrollView
{
    public ReferFriendView()
    {
        // Must run first so the XAML-named elements exist before anything touches them.
        InitializeComponent();
    }
}
