using System.Windows.Input;

namespace LORVINOR.Forms.DX.Perks.CarouselOrGridPerks;

/// <summary>
/// The title of a section of perks.
/// </summary>
public class DXSectionLabelView : Label
{
    public DXSectionLabelView(string text)
    {
        Text = text;
    }
}

/// <summary>
/// The "show all" of a section of perks: shown in its state, a tap runs its command.
/// </summary>
public class DXShowAllLabelView : Label
{
    public DXShowAllLabelView(bool state, ICommand command)
    {
        Text = BradeNor.Resources.Strings.ShowAll;
        IsVisible = state;
        GestureRecognizers.Add(new TapGestureRecognizer { Command = command });
    }
}
