using BradeNor.Resources;

namespace LORVINOR.Utils.Device;

/// <summary>
/// The device's screen areas.
/// </summary>
public static class PFDevice
{
    /// <summary>
    /// The window's safe-area insets, as last seen.
    /// </summary>
    public static Thickness SafeAreaInsets => BradeNor.Global.LastKnownWindowInsets;

    /// <summary>
    /// The height of the bottom menu bar.
    /// </summary>
    public static double MenuBarHeight => Values.BottomBarHeight;
}
