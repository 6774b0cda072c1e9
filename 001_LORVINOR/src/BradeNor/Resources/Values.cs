/*
 * Holds shared layout constants and a bottom bar height that is read from the device service when
 * asked for.
 */
namespace BradeNor.Resources;

using Microsoft.Extensions.DependencyInjection;
using LORVINOR.Core.Interfaces.DeviceInfo;
using BradeNor.AppLifecycle;

/// <summary>
/// Values.
/// </summary>
public static class Values
{
    public const float ToolbarButtonBackgroundAlpha = 0.08f;

    public const int DASHBOARD_SIDE_PADDING = 24;

    public const int SYMBOL_LIMIT = 150;

    public static int BottomBarHeight
    {
        get
        {
            // ServiceProvider must already be set, because the null-forgiving access throws if it
            // is null. A missing IDevice or a null size falls through to the default.
            var bottomBarSize = MobileApplication
                .ServiceProvider!
                .GetService<IDevice>()?
                .GetBottomBarSize();

            // Fall back to the standard tab bar height.
            return (int)(bottomBarSize ?? 88);
        }
    }
}
