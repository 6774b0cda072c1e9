/*
 * Holds barcode image settings: size, content text, margin, optional quality and three colors,
 * with no defaults or validation.
 */
using Microsoft.Maui.Graphics;

namespace LORVINOR.Forms;
public class BarCodeRequest
{
    public int Width { get; set; }

    public int Height { get; set; }

    public string Content { get; set; }

    public int Margin { get; set; }

    public int? Quality { get; set; }

    public Color BackgroundColor { get; set; }

    public Color SquaresColor { get; set; }

    public Color DotsColor { get; set; }
}
