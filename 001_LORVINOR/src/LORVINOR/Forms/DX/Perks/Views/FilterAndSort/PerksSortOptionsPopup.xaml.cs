/*
 * Bottom popup for perks sort options, built from a default option plus any number of further
 * options; the constructor loads the XAML layout.
 */
using LORVINOR.Forms.DX.CustomControls;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.ViewModels;

namespace LORVINOR.Forms.DX.Perks.Views.FilterAndSort;

public partial class PerksSortOptionsPopup : BottomPopupBase
{
    public PerksSortOptionsPopup(PerksSortOptions defaultValue, params PerksSortOptions[] sortOptions)
    {
        InitializeComponent();
    }
}
