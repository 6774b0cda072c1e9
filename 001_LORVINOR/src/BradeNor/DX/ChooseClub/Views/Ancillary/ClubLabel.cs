/*
 * A bordered label whose Text, TextColor, MaxLines and LineBreakMode properties are write-only and
 * pass straight through to its inner View.
 */
namespace BradeNor.DX.ChooseClub.Views.Ancillary;

public partial class ClubLabel : Border
{
    public ClubLabel()
    {
        InitializeComponent();
    }

    public string Text { set => View.Text = value; }
    public Color TextColor { set => View.TextColor = value; }
    public int MaxLines { set => View.MaxLines = value; }
    public LineBreakMode LineBreakMode { set => View.LineBreakMode = value; }
}
