/*
 * Code-behind for a view based on ExtendedBorder; the constructor only loads its markup.
 */
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;
using BradeNor.CustomControls;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class DXWorkoutView : ExtendedBorder
{
    public DXWorkoutView()
    {
        InitializeComponent();
    }
}
