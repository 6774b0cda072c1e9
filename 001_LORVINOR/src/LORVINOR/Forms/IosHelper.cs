namespace LORVINOR.Forms;

/// <summary>
/// Measures of the iPhone's screen that the pages lay out with.
/// </summary>
public static class IosHelper
{
    const double MainPageTopPadding = 16;
    const double ReferenceScreenHeight = 844;

    /// <summary>
    /// The top padding of a main page, scaled with the screen's height (in points) against the
    /// reference iPhone's.
    /// </summary>
    public static double GetScaledMainPageTopPadding()
    {
        var display = DeviceDisplay.MainDisplayInfo;
        return display.Density > 0 ? MainPageTopPadding * display.Height / display.Density / ReferenceScreenHeight : MainPageTopPadding;
    }
}
