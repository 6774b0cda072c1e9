using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;

namespace LORVINOR.Forms.Infra.UI;

/// <summary>
/// The measures a page lays out with on the platform.
/// </summary>
public static class Metrics
{
    /// <summary>
    /// The top padding of a main page: the safe area's top inset.
    /// </summary>
    public static double GetMainPageTopPadding(IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.iOS, Microsoft.Maui.Controls.Page> page) => page.SafeAreaInsets().Top;
}
