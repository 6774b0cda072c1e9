/*
 * Home page that passes tab navigation to the view model's CurrentTab, and passes scrolling and
 * animation requests to HomeTabView. Animation is switched on when the page appears and when
 * OnAppearTabBarScreen is called.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls.Shapes;
using BradeNor.Home.ViewModels;
using LORVINOR.Forms;
using LORVINOR.Core;

namespace BradeNor.Home.Views;

public partial class HomePage : ContentPageBase, IHomePageNavigation
{
    
    void NavigateToTab(HomeTabs tab) => ViewModel.CurrentTab = tab;
    protected override void OnAppearing()
    {
        base.OnAppearing();
        HomeTabView.ActivateAnimation = true;
    }

    public bool ActivateAnimation { set => HomeTabView.ActivateAnimation = value; }

    public void ScrollToTop() => HomeTabView.ScrollToTop();

    public void OnAppearTabBarScreen() => HomeTabView.ActivateAnimation = true;
}
