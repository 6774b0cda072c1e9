namespace LORVINOR.iOS.Renderers;

public partial class PdfBorderedPage
{
    /// <summary>
    /// The border colour of every bordered page; null draws no border.
    /// </summary>
    static Microsoft.Maui.Graphics.Color borderColor;
}
