namespace BradeNor.CustomControls;

/// <summary>
/// An entry for whole numbers: it offers the numeric keyboard.
/// </summary>
public class NumericEntryExtended : Entry
{
    public NumericEntryExtended()
    {
        Keyboard = Keyboard.Numeric;
    }
}
