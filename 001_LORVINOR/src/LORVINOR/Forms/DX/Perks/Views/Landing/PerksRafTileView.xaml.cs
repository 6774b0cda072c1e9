/*
 * Tile border whose Text replaces the content of PerksRafTile and whose ButtonText relabels it.
 */
using Microsoft.Maui.Platform;
using LORVINOR.Forms.DX.CustomControls;

namespace LORVINOR.Forms.DX.Perks.Views.Landing;

public partial class PerksRafTileView : Border
{
    public string Text { set => PerksRafTile.Content = value; }
    /// <summary>
    /// Ignored when the value is null or empty, or when the content of PerksRafTile is not a
    /// Button.
    /// </summary>
    public string? ButtonText
    {
        set
        {
            if (string.IsNullOrEmpty(value))
                return;

            var button = PerksRafTile.Content as Button;
            if (button is null)
                return;

            button.Text = value;
        }
    }

    public PerksRafTileView()
    {
        InitializeComponent();
    }
}
