/*
 * Code-behind for the settings wearables section; it only loads its markup.
 */
namespace BradeNor.DX.Settings.Views;

public partial class WearablesSectionView : VerticalStackLayout
{
    public WearablesSectionView()
    {
        InitializeComponent();
    }
}
