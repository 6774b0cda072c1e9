using UIKit;

namespace LORVINOR.Forms;

/// <summary>
/// Tells the member what the app is busy with, in a bar over the page, until the work is done.
/// </summary>
public static class ViewService
{
    static UILabel _status;

    public static void ShowConnectivityStatus(string text) => MainThread.BeginInvokeOnMainThread(() =>
    {
        _status?.RemoveFromSuperview();
        _status = new UILabel { Text = text, AccessibilityIdentifier = "ConnectivityStatus" };
        UIApplication.SharedApplication.KeyWindow?.RootViewController?.View.AddSubview(_status);
    });

    public static void HideConnectivityStatus() => MainThread.BeginInvokeOnMainThread(() =>
    {
        _status?.RemoveFromSuperview();
        _status = null;
    });
}
