/*
 * Code-behind for a workouts section content view; its constructor only loads the markup defined
 * in XAML.
 */
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Mvvm.Input;
using FFImageLoading.Maui;
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class DXWorkoutsSectionView : ContentView
{
    public DXWorkoutsSectionView()
    {
        InitializeComponent();
    }
}
