namespace LORVINOR.Forms;

/// <summary>
/// Label subclass with a subscript, text shrunk to fit its width and lines that avoid a last word
/// alone, which its handler applies to the platform label.
/// </summary>
public class ExtendedLabel : Label
{
    public bool AdjustsFontSizeToFitWidth { get; set; }

    public int AutoSizeMinFontSize { set { } }

    public bool IsIncludeFontPadding { set { } }

    public Subscript Subscript { get; set; }

    public bool IosAvoidOrphanWord { get; set; }
}
