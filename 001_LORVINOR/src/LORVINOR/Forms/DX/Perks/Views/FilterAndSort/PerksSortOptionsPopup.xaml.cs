using LORVINOR.Forms.DX.CustomControls;
using LORVINOR.Forms.DX.Extensions.Resources.Fonts;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.ViewModels;
using BradeNor.Popup.Presenters;
using CommunityToolkit.Maui.Layouts;

namespace LORVINOR.Forms.DX.Perks.Views.FilterAndSort;

public partial class PerksSortOptionsPopup : BottomPopupBase
{
    /// <summary>
    /// The default value and the options are accepted but not used here.
    /// </summary>
    public PerksSortOptionsPopup(PerksSortOptions defaultValue, params PerksSortOptions[] sortOptions)
    {
        InitializeComponent();
    }
}
