/*
 * Code-behind for a virtual tour grid; the constructor only loads its markup.
 */
using CommunityToolkit.Mvvm.Input;
using FFImageLoading.Maui;
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class DXVirtualTourView : Grid
{
    public DXVirtualTourView()
    {
        InitializeComponent();
    }
}
