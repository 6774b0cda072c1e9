/*
 * Code-behind for a membership plans section; the constructor only loads its markup.
 */
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class DXMembershipPlansSectionView : ContentView
{
    public DXMembershipPlansSectionView()
    {
        InitializeComponent();
    }
}
