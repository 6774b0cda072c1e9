/*
 * Page that reports screen tracking under its own class name.
 */
namespace LORVINOR.Forms;

public partial class UpgradePage : ContentPageBase
{
    protected override void TrackScreenIfNeeded()
        => AppCenterHandler.TrackScreen(nameof(UpgradePage));

    public UpgradePage()
    {
        InitializeComponent();
    }
}
