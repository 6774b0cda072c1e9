/*
 * Bottom popup that passes its callback to the base class, ignoring the token argument, and closes
 * itself when the close element is tapped.
 */
using LORVINOR.Forms.DX.CustomControls;

namespace LORVINOR.Forms.DX.MyJourney.FitnessTracker;

public partial class DXAppleHealthPopup : BottomPopupBase
{
    public DXAppleHealthPopup(Func<Task> callback, Func<Page, bool, Task> pushPageFunc)
        : base(token => callback(), pushPageFunc)
    {
        InitializeComponent();
    }

    private void OnCloseTapped(object? sender, EventArgs e) => _ = SendCloseAsync();
}
