/*
 * Featured perk tile that runs OpenCommand on tap and sizes its header image from its own width.
 */
using LORVINOR.Forms.DX.CustomControls;
using LORVINOR.Forms.DX.Perks.ViewModels.Landing;
using System.Windows.Input;

namespace LORVINOR.Forms.DX.Perks.Views.Landing;

public partial class FeaturedPerkTileView : ContentView
{
	public FeaturedPerkTileView()
	{
        InitializeComponent();
    }

    public ICommand OpenCommand
    {
        set
        {
            var tapGestureReconizer = new ActionTapGestureRecognizer();
            tapGestureReconizer.Command = value;
            // The parameter is the binding context as it stands when OpenCommand is set, not as it
            // is at tap time.
            tapGestureReconizer.CommandParameter = BindingContext;
            View.GestureRecognizers.Add(tapGestureReconizer);
        }
    }


    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);

        // Header height is 60% of the width; for example, a width of 300 gives a height of 180.
        var heigth = width * 0.6;

        imgHead.HeightRequest = heigth;
        imgHead.MaximumHeightRequest = heigth;
    }
}
