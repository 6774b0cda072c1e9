/*
 * Turns the device's safe-area insets into this view's Margin when the handler changes, so flags
 * set afterwards wait for the next handler change.
 */
using LORVINOR.Utils.Device;

namespace LORVINOR.Forms.DX.CustomControls;

public class DXSafeAreaInsetsView : ContentView
{
    public bool TopInset { set; private get; }
    public bool BottomInset { set; private get; }
    public bool IncludeNavBarHeight { set; private get; }

    public bool MinusBottomInset { set; private get; }

    protected override void OnHandlerChanged()
    {
        base.OnHandlerChanged();
        UpdateMargins();
    }

    private void UpdateMargins()
    {
        var safeAreaInsets = PFDevice.SafeAreaInsets;
        // Left and right margins are kept. For example, TopInset and IncludeNavBarHeight with a 47
        // top inset give a top margin of 91.
        Margin = new Thickness(Margin.Left,
            (TopInset ? safeAreaInsets.Top : 0) + (IncludeNavBarHeight ? 44 : 0),
            Margin.Right,
            BottomInset
                ? safeAreaInsets.Bottom + (MinusBottomInset ? -PFDevice.MenuBarHeight : 0)
                : 0);
    }
}
