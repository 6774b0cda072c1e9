/*
 * Join-today Explore tile whose static helpers copy a padding value and the flag for the is-worth
 * bottom section onto its view model.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.DX.ExplorePF.ViewModels.Ancillary;

namespace LORVINOR.Forms.DX.ExplorePF.Views;

public partial class DXExplorePFJoinTodayItemView : DXExplorePFItemBaseView
{
    public DXExplorePFJoinTodayItemView()
    {
        InitializeComponent();
    }

    private static void SetPadding(DXExplorePFJoinTodayItemViewModel theVm, Thickness theValue)
    {
        theVm.Padding = theValue;
    }

    private static void SetShowIsWorthBottomSection(DXExplorePFJoinTodayItemViewModel theVm, bool theValue)
    {
        theVm.ShowIsWorthBottomSection = theValue;
    }
}
