/*
 * Just-for-you dashboard section; its code-behind only loads the XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class DXJustForYouSectionView : ContentView
{
    public DXJustForYouSectionView()
    {
        InitializeComponent();
    }
}
