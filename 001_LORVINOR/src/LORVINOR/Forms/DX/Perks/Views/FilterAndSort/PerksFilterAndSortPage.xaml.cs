/*
 * Code-behind for the filter-and-sort page: each binding-context change reruns header setup, and
 * an items-reset handler navigates on to the filters page.
 */
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Forms.DX.CustomControls;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.Pages;
using LORVINOR.Forms.DX.Perks.ViewModels;

namespace LORVINOR.Forms.DX.Perks.Views.FilterAndSort;

public partial class PerksFilterAndSortPage : LORVINOR.Forms.ContentPageBase
{
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        InitCollectionHeader();
    }

    private void ItemsResetHandler(object? sender, EventArgs e)
    {
        Page parent = this;
        // The page is pushed with animation, and the returned task is not awaited.
        parent.Navigation.PushAsync(parent.CreatePage<PerksFiltersPage>(), true);
    }

    private void InitCollectionHeader()
    {
    }
}
