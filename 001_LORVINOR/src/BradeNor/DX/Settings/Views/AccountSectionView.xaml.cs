/*
 * A settings account section that shows the portrait layout and hides the landscape one, but only
 * on iOS tablets; elsewhere the markup's visibility stands.
 */
namespace BradeNor.DX.Settings.Views;

public partial class AccountSectionView : VerticalStackLayout
{
    public AccountSectionView()
    {
        InitializeComponent();
        if (DeviceInfo.Idiom == DeviceIdiom.Tablet && DeviceInfo.Platform == DevicePlatform.iOS)
        {
            PortraitMode.IsVisible = true;
            LandscapeMode.IsVisible = false;
        }
    }
}
