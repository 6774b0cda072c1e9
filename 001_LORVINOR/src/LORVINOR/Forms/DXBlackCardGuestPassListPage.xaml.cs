/*
 * Code-behind for a guest pass list page. It builds its view model from the app's service provider
 * and, whenever that view model raises PropertyChanged for any property, re-applies the visibility
 * of the list, the empty-state label and the show-more container in UpdateUI.
 */
using System.ComponentModel;

namespace LORVINOR.Forms;

public partial class DXBlackCardGuestPassListPage
{
    public DXBlackCardGuestPassListPage()
    {
        InitializeComponent();
        var viewModel = ActivatorUtilities.CreateInstance<DXBlackCardGuestPassListViewModel>(MauiProgram.Services);
        viewModel.PropertyChanged += OnViewModelPropertyChanged;
        BindingContext = viewModel;
    }

    private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        UpdateUI();
    }

    private void UpdateUI()
    {
        // None and ConnectionError leave every control as it was. Only GuestsList and EmptyList
        // change anything, and both reload the list data before toggling visibility.
        if (BindingContext is DXBlackCardGuestPassListViewModel viewModel)
            switch (viewModel.CurrentVisibilityScreenState)
            {
                case BCGuestPassListVisibilityScreenState.None:
                case BCGuestPassListVisibilityScreenState.ConnectionError:
                    break;
                case BCGuestPassListVisibilityScreenState.GuestsList:
                    GuestPassList.ReloadData();

                    GuestPassList.IsVisible = true;

                    NoDataFoundLabel.IsVisible = false;

                    ShowMoreContainer.IsVisible = viewModel.CanShowMore;
                    break;
                case BCGuestPassListVisibilityScreenState.EmptyList:
                    GuestPassList.ReloadData();

                    GuestPassList.IsVisible = false;

                    NoDataFoundLabel.Text = viewModel.EmptyListText;

                    NoDataFoundLabel.IsVisible = true;

                    ShowMoreContainer.IsVisible = false;
                    break;
            }
    }
}
