/*
 * Code-behind for the perks-with-categories section; its instance constructor only loads the
 * XAML-defined layout.
 */
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Forms.DX.CustomControls;
using LORVINOR.Forms.DX.Perks.ViewModels;
using LORVINOR.Forms.DX.Perks.ViewModels.Landing;

namespace LORVINOR.Forms.DX.Perks.Views.Landing;

public partial class PerksWithCategoriesSectionView : ContentView
{
    static PerksWithCategoriesSectionView() { }

    public PerksWithCategoriesSectionView()
    {
        InitializeComponent();
    }
}
