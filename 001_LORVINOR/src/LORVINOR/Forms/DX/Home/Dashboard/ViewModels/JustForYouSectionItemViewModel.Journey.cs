namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public partial class JustForYouSectionItemViewModel
{
    /// <summary>
    /// The screen the tile's taps are tracked under.
    /// </summary>
    protected string TrackingScreenName => _trackingScreenName;
}
