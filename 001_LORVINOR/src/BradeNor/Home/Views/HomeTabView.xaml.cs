/*
 * Home tab content view. ScrollToTop starts an animated scroll to the origin and returns without
 * awaiting it.
 */
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;
using CommunityToolkit.Mvvm.Messaging;

namespace BradeNor.Home.Views;

public partial class HomeTabView : ContentView
{
    public HomeTabView()
    {
        InitializeComponent();
    }

    public bool ActivateAnimation
    {
        set { }
    }

    public void ScrollToTop() => ScrollView.ScrollToAsync(0, 0, true);
}
