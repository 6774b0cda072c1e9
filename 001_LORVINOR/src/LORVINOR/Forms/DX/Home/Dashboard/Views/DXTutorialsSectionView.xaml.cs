/*
 * Code-behind for a grid section; the constructor only loads its markup.
 */
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class DXTutorialsSectionView : Grid
{
    public DXTutorialsSectionView()
    {
        InitializeComponent();
    }
}
