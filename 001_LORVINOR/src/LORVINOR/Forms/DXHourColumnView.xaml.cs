/*
 * Hour column view whose constructor only loads its XAML layout.
 */
using LORVINOR.Forms.DX.ClubInfo.ViewModels;
namespace LORVINOR.Forms;

public partial class DXHourColumnView
{
    public DXHourColumnView()
    {
        InitializeComponent();
    }
}
