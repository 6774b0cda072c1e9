/*
 * Code-behind for a view based on DXLifecycleContentViewBase; the constructor only loads its
 * markup.
 */
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class DXDayPassSectionView : DXLifecycleContentViewBase
{
    public DXDayPassSectionView()
    {
        InitializeComponent();
    }
}
