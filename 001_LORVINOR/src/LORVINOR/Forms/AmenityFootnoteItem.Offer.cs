namespace LORVINOR.Forms;

public partial class AmenityFootnoteItem
{
    /// <summary>
    /// A footnote of an offer's page: its mark (the same in both templates) and its text.
    /// </summary>
    public AmenityFootnoteItem()
    {
    }

    public string Footnote
    {
        get => StandartIndex;
        init => StandartIndex = AlternateIndex = value;
    }

    public string FootnoteText
    {
        get => FootnoteMessage;
        init => FootnoteMessage = value;
    }
}
