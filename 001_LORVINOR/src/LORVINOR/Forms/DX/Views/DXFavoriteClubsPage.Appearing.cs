/*
 * Builds the favourite clubs page around a view model created from the app's services. It forwards
 * two kinds of change to the page: every change to the clubs collection, and changes to
 * LoadingState only.
 */
using LORVINOR.Forms.DX.ViewModels;

namespace LORVINOR.Forms.DX.Views;

/// <summary>
/// The member's home club and favourite clubs.
/// </summary>
public partial class DXFavoriteClubsPage
{
    public DXFavoriteClubsPage()
    {
        InitializeComponent();
        var viewModel = ActivatorUtilities.CreateInstance<DXFavoriteClubsViewModel>(MauiProgram.Services);
        BindingContext = viewModel;
        viewModel.FavoriteClubsItems.CollectionChanged += (_, _) => OnItemsSourceChanged(viewModel, viewModel.FavoriteClubsItems);
        viewModel.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(DXFavoriteClubsViewModel.LoadingState))
                OnLoadingChanged(viewModel, viewModel.LoadingState);
        };
    }
}
