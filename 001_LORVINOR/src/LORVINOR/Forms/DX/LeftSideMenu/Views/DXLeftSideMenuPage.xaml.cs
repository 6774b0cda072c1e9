/*
 * Code-behind for the side menu page. It binds to whichever side-menu view model it is given and
 * rebuilds its list of section views on each appearance and whenever the unread message count
 * changes.
 */
using LORVINOR.Forms.DX.LeftSideMenu.ViewModels;

namespace LORVINOR.Forms.DX.LeftSideMenu.Views;

/// <summary>
/// The side menu the home page opens: the member's name, the menu's sections and its own entries,
/// FAQ and (for a signed-in member) logging out.
/// </summary>
public partial class DXLeftSideMenuPage : ContentPage
{
    readonly LeftSideMenuBase _viewModel;

    public DXLeftSideMenuPage(LeftSideMenuBase viewModel)
    {
        InitializeComponent();
        BindingContext = _viewModel = viewModel;
        // The logout button shows only for the signed-in menu view model and stays hidden for any
        // other.
        LogoutButton.IsVisible = viewModel is DXLeftSideMenuViewModel;
        viewModel.PropertyChanged += (_, e) =>
        {
            // The change notification may arrive off the UI thread, so the rebuild is marshalled
            // to the main thread.
            if (e.PropertyName == nameof(LeftSideMenuBase.UnreadMessages))
                MainThread.BeginInvokeOnMainThread(ShowSections);
        };
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        _viewModel.PageAppearing();
        ShowSections();
    }

    void ShowSections()
    {
        // Clearing first means repeated rebuilds replace the section views instead of adding
        // duplicates.
        Groups.Clear();
        var sections = new[] { _viewModel.MyInformationMenuGroup, _viewModel.MyClubMenuGroup, _viewModel.HelpMenuGroup, _viewModel.LegalMenuGroup }
            .Concat(_viewModel.MenuGroups);
        // Sections come in a fixed order, followed by the view model's extra groups; a null group
        // makes the Count comparison false, so null and empty groups are both skipped.
        foreach (var section in sections.Where(section => section?.MenuItems.Count > 0))
        {
            Groups.Add(new GroupMenuItemView
            {
                Command = _viewModel.ClickedCommand,
                InnerCommand = (_viewModel as DXLeftSideMenuViewModel)?.LockedItemCommand,
                BindingContext = section
            });
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        _viewModel.PageDisappearing();
    }
}
