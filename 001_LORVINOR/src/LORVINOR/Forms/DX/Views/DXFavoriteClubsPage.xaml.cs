/*
 * Favorite clubs page helpers: the empty placeholder shows when FavoriteClubsItems has no items,
 * and the footer loading indicator follows the loading flag.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.DX.ViewModels;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.Views;

public partial class DXFavoriteClubsPage : ContentPageBase
{
    private static void OnItemsSourceChanged(DXFavoriteClubsViewModel vm, SmartObservableCollection<DXFavoriteClubItemViewModel> value)
    {
        // This reads the view model's collection, not the value passed in; a count of 0 shows the
        // placeholder.
        vm.EmptyPlaceholderVisible = vm.FavoriteClubsItems.Count <= 0;
    }

    private static void OnLoadingChanged(DXFavoriteClubsViewModel vm, bool isLoading)
    {
        vm.FooterLoadingVisible = isLoading;
    }
}
