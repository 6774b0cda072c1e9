/*
 * Code-behind for a content view; the constructor only loads its markup.
 */
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class DXTheLatestSectionView : ContentView
{
    public DXTheLatestSectionView()
    {
        InitializeComponent();
    }
}
