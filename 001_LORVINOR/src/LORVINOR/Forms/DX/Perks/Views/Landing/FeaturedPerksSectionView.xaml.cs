/*
 * Featured-perks section that passes PerksService card-processor change values out through its own
 * FeaturedPerksChange event and sizes carousel items to half its width.
 */
using LORVINOR.Forms.DX.CustomControls;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.ViewModels;
using LORVINOR.Forms.DX.Perks.ViewModels.Landing;
using LORVINOR.Forms.DX.Perks.Views.FilterAndSort;

namespace LORVINOR.Forms.DX.Perks.Views.Landing;

public partial class FeaturedPerksSectionView : ContentView
{
    public event EventHandler<double> FeaturedPerksChange;

    public FeaturedPerksSectionView()
    {
        InitializeComponent();
        // The subscription is made in the constructor, and the sender and value are forwarded
        // unchanged.
        PerksService.PerksCardProcessorChange += FeaturedPerksSectionView_PerksCardProcessorChange;
    }

    private void FeaturedPerksSectionView_PerksCardProcessorChange(object sender, double e)
    {
        FeaturedPerksChange?.Invoke(sender, e);
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        // Two items fit per width, less 6 each; for example, a width of 400 gives items 194 wide.
        PerksCaorusel.ItemWidth = width / 2 - 6;
    }
}
