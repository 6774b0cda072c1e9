/*
 * Filters page code-behind whose constructor only loads the XAML-defined layout and sets no
 * binding context.
 */
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Forms.DX.CustomControls;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.ViewModels.Filters;

namespace LORVINOR.Forms.DX.Perks.Views.FilterAndSort;
public partial class PerksFiltersPage : ContentPageBase
{
    public PerksFiltersPage()
    {
        InitializeComponent();
    }
}
