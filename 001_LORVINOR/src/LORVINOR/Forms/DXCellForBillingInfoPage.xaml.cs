/*
 * Two-label grid row whose right-hand value label is hidden when it has no text.
 */
using Color = Microsoft.Maui.Graphics.Color;

namespace LORVINOR.Forms;

public partial class DXCellForBillingInfoPage : Grid
{
    public DXCellForBillingInfoPage()
    {
        InitializeComponent();
    }

    public string RightContent
    {
        set
        {
            PaidValueLabel.Text = value;
            // Null or empty text hides the label, so the row shows only the left text.
            PaidValueLabel.IsVisible = !string.IsNullOrEmpty(value);
        }
    }

    public string LeftContent
    {
        set => PaidLabel.Text = value;
    }

    public Color RightContentColor
    {
        set => PaidValueLabel.TextColor = value;
    }

    public string? RightFontFamily
    {
        set => PaidValueLabel.FontFamily = value;
    }
}
