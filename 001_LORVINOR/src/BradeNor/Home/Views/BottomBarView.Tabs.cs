using System.Windows.Input;
using LORVINOR.Core;

namespace BradeNor.Home.Views;

public partial class BottomBarView
{
    HomeTabs _currentTab;
    ICommand _command;

    /// <summary>
    /// A tapped tab becomes the selected one, and the bar's command gets it.
    /// </summary>
    void OnTabTapped(object sender, TappedEventArgs e)
    {
        var tab = (HomeTabs)e.Parameter;
        HomeItem.IsSelected = tab == HomeTabs.Home;
        WorkoutsItem.IsSelected = tab == HomeTabs.Workouts;
        MyJourneyItem.IsSelected = tab == HomeTabs.MyJourney;
        if (_command?.CanExecute(tab) == true)
            _command.Execute(tab);
    }
}
