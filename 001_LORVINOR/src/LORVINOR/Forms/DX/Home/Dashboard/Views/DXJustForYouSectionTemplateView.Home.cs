using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class DXJustForYouSectionTemplateView
{
    /// <summary>
    /// The image the tile shows while it has no background of its own.
    /// </summary>
    ImageSource DefaultImageSource { get; set; }

    /// <summary>
    /// The tile shows its item: icon, text, background and the command a tap runs; the item gets
    /// this view as the one that shows it.
    /// </summary>
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        if (BindingContext is not JustForYouSectionItemViewModel tile)
            return;
        tile.BindingContext = this;
        LeftIcon = tile.LeftIcon;
        Text = tile.Title;
        Command = tile.Command;
        if (tile.BackgroundImage is { } image)
            BackgroundImage = image;
    }
}
