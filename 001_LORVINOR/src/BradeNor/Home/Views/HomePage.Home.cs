/*
 * Connects the home page to its view model. The bottom bar sends taps to the model's tab command.
 * The page then listens for CurrentTab changes, moves the bar's highlight, and shows only the
 * matching tab view.
 */
using BradeNor.Home.ViewModels;
using LORVINOR.Core;

namespace BradeNor.Home.Views;

public partial class HomePage
{
    public HomePage(HomeViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = ViewModel = viewModel;
        BottomBar.Command = viewModel.TabChangedCommand;
        // The starting tab is copied once here because the handler below reacts only to later
        // changes. The tab views keep their markup visibility until the first change.
        BottomBar.CurrentTab = viewModel.CurrentTab;
        viewModel.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName != nameof(HomeViewModel.CurrentTab))
                return;
            BottomBar.CurrentTab = viewModel.CurrentTab;
            HomeTabView.IsVisible = viewModel.CurrentTab == HomeTabs.Home;
            WorkoutsTabView.IsVisible = viewModel.CurrentTab == HomeTabs.Workouts;
            // The workouts landing loads as its tab shows.
            if (viewModel.CurrentTab == HomeTabs.Workouts)
                viewModel.Tabs[HomeTabs.Workouts].PageAppearing();
            MyJourneyTabView.IsVisible = viewModel.CurrentTab == HomeTabs.MyJourney;
        };
    }

    HomeViewModel ViewModel { get; }
}
