using LORVINOR.Forms.DX.CustomControls;
using UIKit;

namespace LORVINOR.Mobile.Views.iOS
{
    /// <summary>
    /// A tooltip shown over the app's window: its native view covers the screen and keeps the tooltip.
    /// </summary>
    public class TooltipView(DXTooltip tooltip)
    {
        public DXTooltip Tooltip { get; } = tooltip;

        public UIView GetView() => new(UIScreen.MainScreen.Bounds) { AccessibilityIdentifier = nameof(TooltipView) };
    }

    /// <summary>
    /// An opaque cover over the app's window, so that its data does not show (in the app switcher).
    /// </summary>
    public class SensitiveView
    {
        public UIView GetView() => new(UIScreen.MainScreen.Bounds) { BackgroundColor = UIColor.White, AccessibilityIdentifier = nameof(SensitiveView) };
    }

    /// <summary>
    /// A short message at the bottom of the app's window, for a few seconds.
    /// </summary>
    public static class ApptentiveSnackbar
    {
        static readonly TimeSpan Duration = TimeSpan.FromSeconds(8);

        public static void ShowText(string text, bool withUndoButton)
        {
            var window = UIApplication.SharedApplication.KeyWindow;
            var label = new UILabel { Text = text, AccessibilityIdentifier = withUndoButton ? "SnackbarWithUndo" : "Snackbar" };
            window?.RootViewController?.View.AddSubview(label);
            Application.Current.Dispatcher.DispatchDelayed(Duration, label.RemoveFromSuperview);
        }
    }
}
