namespace LORVINOR.Forms;

/// <summary>
/// Label subclass whose extra properties are write-only and store nothing, so setting them has no
/// effect.
/// </summary>
public class ExtendedLabel : Label
{
    public bool AdjustsFontSizeToFitWidth { set { } }

    public int AutoSizeMinFontSize { set { } }

    public bool IsIncludeFontPadding { set { } }

    public Subscript Subscript { set { } }

    public bool IosAvoidOrphanWord { set { } }
}
