/*
 * Featured perks section whose ResetList helper rebuilds the view model's featured board perks
 * from a collection.
 */
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;
using LORVINOR.Forms.DX.Perks.ViewModels;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class FeaturedPerksSectionView : ContentView
{
    public FeaturedPerksSectionView()
    {
        InitializeComponent();
    }

    #region Event Handlers

    private static void ResetList(
        DXFeaturedPerksSectionViewModelBase vm,
        SmartObservableCollection<BasePerkTileViewModel> items)
    {
        // The snapshot is taken before the null call, so the list re-added afterwards holds the
        // items as they were on entry.
        var source = items.ToList();
        vm.AddFeaturedBoardPerkMethod(null);
        vm.AddFeaturedBoardPerkMethod(source);
    }

    #endregion
}
